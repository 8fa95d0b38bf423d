/*
 * Records a data-value deletion in the activity log. The payload is a deletion record rather than
 * the value itself, so the entry is keyed by its ValueId.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DataValueDeleted : DigiEvent<DataValueDeletion>
    {
        public DataValueDeleted(DataValueDeletion payLoad) : base("DataValue", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.ActivityId = PayLoad.ValueId;
            activityItem.Title = "Deleted datavalue";

            return activityItem;
        }

    }
}
