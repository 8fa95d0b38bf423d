/*
 * Logs a column added to a smart action list, naming the column in the title. The column id
 * becomes ActivityId and its BoardId becomes ParentId.
 */
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartActionListColumnAdded : DigiEvent<SmartTableColumn>
    {
        public SmartActionListColumnAdded(SmartTableColumn payLoad) : base("SmartTableColumn", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "added column " + PayLoad.Name + " to smart actionlist ";
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }
}
