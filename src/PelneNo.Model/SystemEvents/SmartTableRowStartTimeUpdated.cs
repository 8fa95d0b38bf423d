/*
 * Wraps a SmartTableRow whose start time changed, in a DigiEvent tagged "SmartTableRow".
 * GetActivity titles the entry with the row Name and its StartTime as ToString renders it at call
 * time. It also sets the row Id and the row's owner name and user id.
 */
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableRowStartTimeUpdated : DigiEvent<SmartTableRow>
    {
        public SmartTableRowStartTimeUpdated(SmartTableRow payLoad) : base("SmartTableRow", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"updated startTime of row: {PayLoad.Name} to {PayLoad.StartTime.ToString()}";
            activity.ActivityId = PayLoad.Id;
            activity.ActivityOwner = PayLoad.Owner;
            activity.ActivityOwnerUserId = PayLoad.OwnerUserId;
            return activity;
        }

    }
}
