/*
 * Logs a KPI deletion from just its int id. For example, id 7 gives ActivityId 7 and a JSON
 * payload of 7.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class KPIDeleted : DigiEvent<int>
    {
        public KPIDeleted(int id) : base("StrategyKPI", id)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "deleted KPI";

            activityItem.ActivityId = PayLoad;

            return activityItem;
        }
    }
}
