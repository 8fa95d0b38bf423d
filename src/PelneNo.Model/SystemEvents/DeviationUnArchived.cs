/*
 * Logs that a deviation was taken out of the archive. It is keyed by the deviation's Id, with
 * Action set to DeviationUnArchived, the counterpart of DeviationArchived.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationUnArchived : DigiEvent<Deviation>
    {
        public DeviationUnArchived(Deviation payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationUnArchived";
            activityItem.Title = "Deviation was unarchived";
            activityItem.ActivityId = PayLoad.Id;


            return activityItem;
        }
    }
}
