/*
 * Logs deletion of a SmartTableRow with its name in the title and its id as ActivityId.
 */
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableRowDeleted : DigiEvent<SmartTableRow>
    {
        public SmartTableRowDeleted(SmartTableRow payLoad) : base("SmartTableRow", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "deleted smart table row " + PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
