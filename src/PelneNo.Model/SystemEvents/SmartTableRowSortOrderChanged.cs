/*
 * Wraps a SmartTableRowSortOrderList in a DigiEvent tagged "SmartTable". GetActivity puts BoardId
 * both in the title text and in ActivityId, so the entry refers to the board rather than to any
 * row.
 */
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableRowSortOrderChanged : DigiEvent<SmartTableRowSortOrderList>
    {
        public SmartTableRowSortOrderChanged(SmartTableRowSortOrderList payLoad) : base("SmartTable", payLoad)
        {

        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"changed sortorder of rows on board {PayLoad.BoardId.ToString()}";
            activity.ActivityId = PayLoad.BoardId;
            return activity;

        }
    }

}
