/*
 * Wraps a SmartTableRow whose owner changed. GetActivity titles the entry with the row Name and
 * new Owner: a row "Q3 plan" owned by "Team B" gives "updated owner of row: Q3 plan to Team B". It
 * also copies the row Id and the owner fields.
 */
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableRowOwnerUpdated : DigiEvent<SmartTableRow>
    {
        public SmartTableRowOwnerUpdated(SmartTableRow payLoad) : base("SmartTableRow", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"updated owner of row: {PayLoad.Name} to {PayLoad.Owner}";
            activity.ActivityId = PayLoad.Id;
            activity.ActivityOwner = PayLoad.Owner;
            activity.ActivityOwnerUserId = PayLoad.OwnerUserId;
            return activity;

        }
    }
}
