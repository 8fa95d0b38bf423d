/*
 * Logs a column deleted from a smart action list by name. The column id becomes ActivityId and the
 * board it belonged to becomes ParentId.
 */
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartActionListColumnDeleted : DigiEvent<SmartTableColumn>
    {
        public SmartActionListColumnDeleted(SmartTableColumn payLoad) : base("SmartTableColumn", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "deleted column " + PayLoad.Name + " from smart actionlist ";
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }
}
