/*
 * Logs the archiving of a deviation, keyed by its Id. Action is set to DeviationArchived, which is
 * the same string the base derives from the class name.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationArchived : DigiEvent<Deviation>
    {
        public DeviationArchived(Deviation payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationArchived";
            activityItem.Title = "Deviation was archived";
            activityItem.ActivityId = PayLoad.Id;


            return activityItem;
        }
    }
}
