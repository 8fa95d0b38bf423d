/*
 * Logs a like withdrawn from an improvement suggestion, the counterpart of ImprovementLikeAdded.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementLikeRemoved : DigiEvent<ImprovementSuggestionLike>
    {
        public ImprovementLikeRemoved(ImprovementSuggestionLike payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementLikeRemoved";
            activityItem.Title = "removed like to improvement suggestion";
            // Keying by ImprovementSuggestionId places the removal alongside the matching
            // added-like entries of the same suggestion.
            activityItem.ActivityId = PayLoad.ImprovementSuggestionId;

            return activityItem;
        }
    }
}
