/*
 * An event for an item added to a data list. Its activity uses the item's id as ActivityId and
 * links to the parent list through ParentId and ParentActivity "DataList".
 */
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListItemAdded : DigiEvent<DataListItem>
    {
        public DataListItemAdded(DataListItem payLoad)
            : base("DataListItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var item = base.GetActivity();
            item.Title = "Added item to DataList";
            item.ActivityId = this.PayLoad.Id;
            item.ParentId = this.PayLoad.DataListId;
            item.ParentActivity = "DataList";
            return item;
        }
    }
}
