/*
 * An event for an updated data list item. Its activity uses the item's id and links to the parent
 * list through ParentId and ParentActivity "DataList".
 */
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListItemUpdated : DigiEvent<DataListItem>
    {
        public DataListItemUpdated(DataListItem payLoad)
            : base("DataListItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var item = base.GetActivity();
            item.Title = "Update DataList item";
            item.ActivityId = this.PayLoad.Id;
            item.ParentId = this.PayLoad.DataListId;
            item.ParentActivity = "DataList";
            return item;
        }
    }
}
