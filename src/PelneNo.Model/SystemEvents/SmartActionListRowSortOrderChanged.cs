/*
 * Logs a row reordering on a smart action list under the "SmartActionList" label. The payload's
 * BoardId appears in the title and also becomes ActivityId.
 */
using PelneNo.Model;
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class SmartActionListRowSortOrderChanged : DigiEvent<SmartActionListRowSortOrderList>
    {
        public SmartActionListRowSortOrderChanged(SmartActionListRowSortOrderList payLoad) : base("SmartActionList", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "changed sortorder of rows on board "+ PayLoad.BoardId;
            result.ActivityId = PayLoad.BoardId;
            return result;
        }

    }
}
