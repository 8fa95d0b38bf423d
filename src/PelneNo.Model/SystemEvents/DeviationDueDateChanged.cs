/*
 * Logs a change to a deviation's due date, keyed by DeviationId. The old and new values are not
 * put into the title and are kept only in the JSON payload.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationDueDateChanged : DigiEvent<DeviationDueDate>
    {
        public DeviationDueDateChanged(DeviationDueDate payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationDueDateChanged";
            activityItem.Title = "updated deviation due date";
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
