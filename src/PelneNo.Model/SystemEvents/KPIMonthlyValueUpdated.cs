/*
 * Logs an update to a KPI monthly value. The entry is keyed by the monthly value's own Id rather
 * than by a KPI id.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class KPIMonthlyValueUpdated : DigiEvent<KPIMonthlyValue>
    {

        public KPIMonthlyValueUpdated(KPIMonthlyValue payLoad) : base("StrategyKPI", payLoad)
        {
        }


        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "updated KPI value";

            activityItem.ActivityId = PayLoad.Id;

            return activityItem;
        }
    }
}
