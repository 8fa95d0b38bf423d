/*
 * Logs the deletion of a deviation, keyed by its Id.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationDeleted : DigiEvent<Deviation>
    {
        public DeviationDeleted(Deviation payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Activity = "Deviation";
            activityItem.Action = "DeviationDeleted";
            // The deviation's title is embedded in the entry's title, for example "deleted
            // deviation Leak in hall".
            activityItem.Title = "deleted deviation " + PayLoad.Title;
            activityItem.ActivityId = PayLoad.Id;


            return activityItem;
        }
    }
}
