/*
 * Logs an update to a KPI under Activity "StrategyKPI", keyed by the KPI Id. It uses the KPI title
 * as the description, like KPIAdded.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class KPIUpdated : DigiEvent<PelneNo.Model.KPI.KPI>
    {

        public KPIUpdated(PelneNo.Model.KPI.KPI payLoad) : base("StrategyKPI", payLoad)
        {
        }


        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "updated KPI";
            activityItem.Description = PayLoad.Title;

            activityItem.ActivityId = PayLoad.Id;

            return activityItem;
        }
    }
}
