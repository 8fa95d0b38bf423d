/*
 * An event raised with an updated DataList. Its activity sets an update title and uses the list's
 * id as ActivityId.
 */
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListUpdated : DigiEvent<DataList>
    {
        public DataListUpdated(DataList payLoad)
            : base("DataList", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var item = base.GetActivity();
            item.Title = "update DataList";
            item.ActivityId = this.PayLoad.Id;

            return item;
        }
    }
}
