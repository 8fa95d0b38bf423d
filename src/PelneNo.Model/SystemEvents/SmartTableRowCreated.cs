/*
 * Logs a new SmartTableRow under action "New SmartTable row", with the row name as the
 * description.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableRowCreated : DigiEvent<SmartTableRow>
    {
        public SmartTableRowCreated(SmartTableRow payLoad) : base("SmartTableRow", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "New SmartTable row";
            result.Title = "registered new row to SmartTable";
            result.Description = PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            // The activity owner comes from the row's own Owner and OwnerUserId fields, not from a
            // separate acting user.
            result.ActivityOwner = PayLoad.Owner;
            result.ActivityOwnerUserId = PayLoad.OwnerUserId;
            return result;
        }
    }

}
