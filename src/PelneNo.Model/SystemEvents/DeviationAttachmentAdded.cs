/*
 * Logs an attachment added to a deviation.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationAttachmentAdded : DigiEvent<DeviationAttachment>
    {
        public DeviationAttachmentAdded(DeviationAttachment payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // This repeats the "Deviation" value already passed to the base constructor.
            activityItem.Activity = "Deviation";
            activityItem.Action = "DeviationAttachmentAdded";
            activityItem.Title = "added attachment on deviation";
            activityItem.ActivityId = PayLoad.DeviationId;
            // Both ActivityId and ParentId take the deviation id, so the entry is filed under that
            // deviation by either field.
            activityItem.ParentId = PayLoad.DeviationId;

            return activityItem;
        }
    }
}
