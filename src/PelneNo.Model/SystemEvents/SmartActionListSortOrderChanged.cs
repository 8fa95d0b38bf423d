/*
 * Logs a column reordering on a smart action list. The payload's BoardId appears in the title and
 * becomes ActivityId, while the order itself is not recorded.
 */
using PelneNo.Model;
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class SmartActionListSortOrderChanged : DigiEvent<SmartActionListSortOrder>
    {
        public SmartActionListSortOrderChanged(SmartActionListSortOrder payLoad) : base("SmartActionList", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "changed sortorder of columns on board "+ PayLoad.BoardId;
            result.ActivityId = PayLoad.BoardId;
            return result;
        }

    }
}
