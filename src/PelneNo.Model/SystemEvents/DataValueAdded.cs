/*
 * Logs an added data value as an activity entry keyed by the value's Id.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DataValueAdded : DigiEvent<DataValue>
    {
        public DataValueAdded(DataValue payLoad) : base("DataValue", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "added data value";
            activityItem.ActivityId = PayLoad.Id;
            // ParentId holds the owning data source's id, so the entry can be found under that
            // source.
            activityItem.ParentId = PayLoad.DataSourceId;

            return activityItem;
        }
    }
}
