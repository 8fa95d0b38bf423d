/*
 * An event raised with a deleted DataList. Its activity starts from the base item, sets a deleted
 * title, and uses the list's id as ActivityId.
 */
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListDeleted : DigiEvent<DataList>
    {
        public DataListDeleted(DataList payLoad)
            : base("DataList", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var item = base.GetActivity();
            item.Title = "Deleted DataList";
            item.ActivityId = this.PayLoad.Id;
            return item;
        }
    }
}
