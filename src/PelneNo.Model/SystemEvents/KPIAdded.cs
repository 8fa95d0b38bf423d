/*
 * Logs the creation of a KPI under Activity "StrategyKPI", with the KPI title as the description.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    /// <summary>
    /// The type is fully qualified because inside PelneNo.Model a bare KPI resolves to the
    /// namespace, not the class.
    /// </summary>
    public class KPIAdded : DigiEvent<PelneNo.Model.KPI.KPI>
    {
        public KPIAdded(PelneNo.Model.KPI.KPI payLoad) : base("StrategyKPI", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "created KPI";
            activityItem.Description = PayLoad.Title;

            activityItem.ActivityId = PayLoad.Id;

            return activityItem;
        }
    }
}
