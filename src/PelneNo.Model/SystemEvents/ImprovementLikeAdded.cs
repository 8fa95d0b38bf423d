/*
 * Logs a like added to an improvement suggestion.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementLikeAdded : DigiEvent<ImprovementSuggestionLike>
    {
        public ImprovementLikeAdded(ImprovementSuggestionLike payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementLikeAdded";
            activityItem.Title = "added like to improvement suggestion";
            // The entry is keyed by the liked suggestion's id, so the like appears in that
            // suggestion's history rather than under the like record.
            activityItem.ActivityId = PayLoad.ImprovementSuggestionId;

            return activityItem;
        }
    }
}
