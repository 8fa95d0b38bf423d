/*
 * Logs an attachment removed from a deviation, mirroring the added event.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationAttachmentDeleted : DigiEvent<DeviationAttachment>
    {
        public DeviationAttachmentDeleted(DeviationAttachment payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Activity is set to the same value the constructor passed.
            activityItem.Activity = "Deviation";
            activityItem.Action = "DeviationAttachmentDeleted";
            activityItem.Title = "deleted attachment on deviation";
            activityItem.ActivityId = PayLoad.DeviationId;
            // ParentId, like ActivityId, is the deviation id, so the deletion sits under the
            // deviation rather than under the attachment.
            activityItem.ParentId = PayLoad.DeviationId;

            return activityItem;
        }
    }
}
