/*
 * Logs a status change of an improvement suggestion, keyed by SuggestionId.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementChangedStatus : DigiEvent<ImprovementStatusInfo>
    {
        public ImprovementChangedStatus(ImprovementStatusInfo payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Status is turned into text with ToString(). Action is never overridden here, so it
            // stays ImprovementChangedStatus.
            activityItem.Title = "updated improvement suggestion status to: " +  PayLoad.Status.ToString();
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
