/*
 * Logs an action item added to a deviation.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationActionItemAdded : DigiEvent<DeviationActionItem>
    {
        public DeviationActionItemAdded(DeviationActionItem payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationActionItemAdded";
            activityItem.Title = "Added action item";
            // ActivityId is the parent deviation's id, not the action item's, so the entry shows
            // in that deviation's history.
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
