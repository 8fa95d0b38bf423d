/*
 * Logs removal of a deviation's action item, using the small DeviationActionItemInfo payload that
 * carries the deviation id and the task id.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationActionItemDeleted : DigiEvent<DeviationActionItemInfo>
    {
        public DeviationActionItemDeleted(DeviationActionItemInfo payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationActionItemDeleted";
            activityItem.Title = "Deleted action item";
            // The entry is keyed to the deviation. TaskId is not copied to any log field, but it
            // is still part of the serialized JSON payload.
            activityItem.ActivityId = PayLoad.DeviationId;

            return activityItem;
        }
    }

    public class DeviationActionItemInfo
    {
        public int DeviationId { get; set; }
        public int TaskId { get; set; }
    }
}
