/*
 * Logs a change of a deviation's title, keyed by DeviationId.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.Extensions;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationTitleChanged : DigiEvent<DeviationTitle>
    {
        public DeviationTitleChanged(DeviationTitle payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationTitleChanged";
            // Unlike the description-text event, NewText is appended whole, with no Left call. The
            // full new title therefore lands in the log title.
            activityItem.Title = "updated deviation title to: " + PayLoad.NewText;
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
