/*
 * Logs an updated smart table column by name. The column id becomes ActivityId and its BoardId
 * becomes ParentId, as in the add and delete events.
 */
using PelneNo.Model;
using PelneNo.Model.SmartTable;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableColumnUpdated : DigiEvent<SmartTableColumn>
    {
        public SmartTableColumnUpdated(SmartTableColumn payLoad) : base("SmartTableColumn", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated column " + PayLoad.Name + " on smart table";
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }
}
