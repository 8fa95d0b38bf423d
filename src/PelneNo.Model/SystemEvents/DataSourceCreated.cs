/*
 * Turns a newly created data source into an activity-log entry keyed by the source's Id. Action is
 * not overridden, so it keeps the base event name, DataSourceCreated.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DataSourceCreated : DigiEvent<DataSource>
    {
        public DataSourceCreated(DataSource payLoad) : base("DataSource", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.ActivityId = PayLoad.Id;
            activityItem.Title = "Create new data source";


            return activityItem;
        }
    }
}
