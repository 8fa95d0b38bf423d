/*
 * Wraps a SmartTableSortOrder in a DigiEvent tagged "SmartTable". Like the row sort-order event,
 * GetActivity puts BoardId in both the title text and ActivityId, but its title speaks of columns.
 */
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class SmartTableSortOrderChanged : DigiEvent<SmartTableSortOrder>
    {
        public SmartTableSortOrderChanged(SmartTableSortOrder payLoad) : base("SmartTable", payLoad)
        {

        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"changed sortorder of columns on board {PayLoad.BoardId.ToString()}";
            activity.ActivityId = PayLoad.BoardId;
            return activity;

        }
    }

}
