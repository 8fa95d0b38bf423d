/*
 * Logs an edit to a SmartActionListCell with a fixed title and the cell's id as ActivityId. The
 * new cell value is not copied into the entry.
 */
using PelneNo.Model;
using PelneNo.Model.SmartActionList;

namespace PelneNo.Model.SystemEvents
{
    public class SmartActionListCellUpdated : DigiEvent<SmartActionListCell>
    {
        public SmartActionListCellUpdated(SmartActionListCell payLoad) : base("SmartActionListCell", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated task cell in smart actionlist";
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
