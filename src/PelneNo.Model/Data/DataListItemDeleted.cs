using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    /// <summary>
    /// An event for a deleted data list item. Its activity uses the item's id and links to the
    /// owning list, with ParentActivity set to "DataList".
    /// </summary>
    public class DataListItemDeleted : DigiEvent<DataListItem>
    {
        public DataListItemDeleted(DataListItem payLoad)
            : base("DataListItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var item = base.GetActivity();
            item.Title = "Deleted DataListItem";
            item.ActivityId = this.PayLoad.Id;
            item.ParentId = this.PayLoad.DataListId;
            item.ParentActivity = "DataList";
            return item;
        }
    }
}
