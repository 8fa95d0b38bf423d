/*
 * Logs an edit to a SmartTableCell with a fixed title and the cell id as ActivityId. The new value
 * is not copied into the entry.
 */
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableCellUpdated : DigiEvent<SmartTableCell>
    {
        public SmartTableCellUpdated(SmartTableCell payLoad) : base("SmartTableCell", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated cell in smart table";
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
