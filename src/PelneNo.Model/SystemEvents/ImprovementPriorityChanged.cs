/*
 * Logs a priority change on an improvement suggestion, keyed by SuggestionId.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementPriorityChanged : DigiEvent<ImprovementPriority>
    {
        public ImprovementPriorityChanged(ImprovementPriority payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Action is UpdatedPrioritySuggestion rather than the class name, so filters on Action
            // must use this string.
            activityItem.Action = "UpdatedPrioritySuggestion";
            // NewPriority is converted with ToString() for the title.
            activityItem.Title = "updated improvement suggestion priority to: " + PayLoad.NewPriority.ToString();
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
