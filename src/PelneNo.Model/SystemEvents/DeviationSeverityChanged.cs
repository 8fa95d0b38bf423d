/*
 * Logs a deviation severity change keyed by DeviationId. Action keeps the base event name, and the
 * severity details are visible only in the JSON payload.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationSeverityChanged : DigiEvent<DeviationSeverityChange>
    {
        public DeviationSeverityChanged(DeviationSeverityChange payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "Changed deviation severity";
            activityItem.ActivityId = PayLoad.DeviationId;

            return activityItem;
        }
    }
}
