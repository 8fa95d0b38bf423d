/*
 * Logs a column removed from a smart table, naming it in the title. The column id becomes
 * ActivityId and the board id becomes ParentId.
 */
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableColumnDeleted : DigiEvent<SmartTableColumn>
    {
        public SmartTableColumnDeleted(SmartTableColumn payLoad) : base("SmartTableColumn", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "deleted column " + PayLoad.Name + " to smart table ";
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }
}
