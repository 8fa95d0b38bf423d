/*
 * Logs a change to a KPI date status under Activity "DateStatus", keyed by the status Id.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DateStatusChanged : DigiEvent<DateStatus>
    {

        public DateStatusChanged(DateStatus payLoad) : base("DateStatus", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Appending the visualization type to the title keeps entries for different types
            // distinguishable.
            activityItem.Title = "updated kpi date status for type " + PayLoad.VisualizationType;
            activityItem.ActivityId = PayLoad.Id;
            return activityItem;
        }
    }
}
