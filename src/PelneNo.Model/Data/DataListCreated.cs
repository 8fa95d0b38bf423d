/*
 * An event raised with a newly created DataList. Its activity starts from the base item, sets a
 * created title, and uses the list's id as ActivityId.
 */
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListCreated : DigiEvent<DataList>
    {
        public DataListCreated(DataList payLoad)
            : base("DataList", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var item = base.GetActivity();
            item.Title = "created DataList";
            item.ActivityId = this.PayLoad.Id;

            return item;
        }
    }
}
