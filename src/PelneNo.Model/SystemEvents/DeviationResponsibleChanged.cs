/*
 * Logs a change of the responsible person on a deviation, keyed by DeviationId.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationResponsibleChanged : DigiEvent<DeviationResponsible>
    {
        public DeviationResponsibleChanged(DeviationResponsible payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Action becomes UpdatedResponsibleDeviation instead of the class name, so consumers
            // that match on Action must use this string.
            activityItem.Action = "UpdatedResponsibleDeviation";
            activityItem.Title = "updated responsible for deviation";
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
