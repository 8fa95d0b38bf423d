/*
 * Logs the deletion of a comment on an improvement suggestion.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class SuggestionCommentDeleted : DigiEvent<ImprovementSuggestionComment>
    {
        public SuggestionCommentDeleted(ImprovementSuggestionComment payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Action is ImprovementCommentDeleted rather than the class name, pairing with
            // ImprovementComment in SuggestionCommentedOn.
            activityItem.Action = "ImprovementCommentDeleted";
            activityItem.Title = "deleted commented on suggestion";
            activityItem.ActivityId = PayLoad.ImprovementSuggestionId;
            // Both ids are the suggestion's, so the entry sits under that suggestion. The removed
            // comment text survives only in the JSON payload.
            activityItem.ParentId = PayLoad.ImprovementSuggestionId;

            return activityItem;
        }
    }
}
