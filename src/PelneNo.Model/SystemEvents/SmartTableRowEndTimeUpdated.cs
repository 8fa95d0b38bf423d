/*
 * Logs a change to a row's end time and copies the row's owner name and user id into the activity
 * owner fields.
 */
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableRowEndTimeUpdated : DigiEvent<SmartTableRow>
    {
        public SmartTableRowEndTimeUpdated(SmartTableRow payLoad) : base("SmartTableRow", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            // For a row named "R", the title reads "updated endTime of row: R to " followed by
            // EndTime's default text.
            result.Title = "updated endTime of row: " + PayLoad.Name + " to " + PayLoad.EndTime;
            result.ActivityId = PayLoad.Id;
            result.ActivityOwner = PayLoad.Owner;
            result.ActivityOwnerUserId = PayLoad.OwnerUserId;
            return result;
        }

    }
}
