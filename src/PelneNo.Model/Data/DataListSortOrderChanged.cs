/*
 * An event that carries only the int id of a data list whose sort order changed. The activity uses
 * that int directly as ActivityId.
 */
using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Data
{
    public class DataListSortOrderChanged : DigiEvent<int>
    {
        public DataListSortOrderChanged(int payLoad)
            : base("DataList", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var item = base.GetActivity();
            item.Title = "Changed sortOrder on DataList";
            item.ActivityId = this.PayLoad;

            return item;
        }
    }
}
