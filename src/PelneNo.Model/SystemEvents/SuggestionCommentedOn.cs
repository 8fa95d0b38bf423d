/*
 * Logs a comment on an improvement suggestion, with the comment text as the description.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class SuggestionCommentedOn : DigiEvent<ImprovementSuggestionComment>
    {
        public SuggestionCommentedOn(ImprovementSuggestionComment payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Action is ImprovementComment instead of the class name, so Action filters must match
            // this string.
            activityItem.Action = "ImprovementComment";
            activityItem.Title = "commented on suggestion";
            activityItem.ActivityId = PayLoad.ImprovementSuggestionId;
            activityItem.Description = PayLoad.Comment;
            // ParentId repeats the suggestion id, which files the entry under that suggestion the
            // same way DeviationCommentedOn does for deviations.
            activityItem.ParentId = PayLoad.ImprovementSuggestionId;

            return activityItem;
        }
    }
}
