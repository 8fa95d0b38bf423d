/*
 * Wraps a SmartTableRow in a DigiEvent tagged "SmartTableRow". GetActivity puts the row's new Name
 * in the title and its Id in ActivityId, and copies the row's Owner and OwnerUserId into the
 * activity owner fields.
 */
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableRowNameUpdated : DigiEvent<SmartTableRow>
    {
        public SmartTableRowNameUpdated(SmartTableRow payLoad) : base("SmartTableRow", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();
            activity.Title = $"updated name of row to {PayLoad.Name}";
            activity.ActivityId = PayLoad.Id;
            activity.ActivityOwner = PayLoad.Owner;
            activity.ActivityOwnerUserId = PayLoad.OwnerUserId;

            return activity;
        }

    }
}
