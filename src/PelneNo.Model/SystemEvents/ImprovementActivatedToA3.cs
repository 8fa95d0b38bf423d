/*
 * Logs that an improvement suggestion was activated to A3, using the suggestion title as the
 * description.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementActivatedToA3 : DigiEvent<ImprovementSuggestion>
    {
        public ImprovementActivatedToA3(ImprovementSuggestion payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "activated improvement to A3";
            activityItem.Description = PayLoad.Title;
            activityItem.ActivityId = PayLoad.Id;
            // ParentId takes the suggestion's A3Id, in the same way that DeviationActivatedToA3
            // does for deviations.
            activityItem.ParentId = PayLoad.A3Id;

            return activityItem;
        }
    }
}
