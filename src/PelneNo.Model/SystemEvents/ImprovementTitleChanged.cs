/*
 * Logs a title change on an improvement suggestion, keyed by SuggestionId.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementTitleChanged : DigiEvent<ImprovementTitle>
    {
        public ImprovementTitleChanged(ImprovementTitle payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementTitleChanged";
            // The new title is appended whole, with no Left call, unlike the text-change event.
            activityItem.Title = "updated improvement suggestion title to: " + PayLoad.NewText;
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
