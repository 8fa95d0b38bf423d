/*
 * Logs the deletion of an improvement suggestion, keyed by its Id.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementDeleted : DigiEvent<ImprovementSuggestion>
    {
        public ImprovementDeleted(ImprovementSuggestion payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Activity = "ImprovementSuggestion";
            activityItem.Action = "ImprovementDeleted";
            // The suggestion title is embedded, for example "deleted improvement Faster setup".
            // Activity above is set again to the same value the constructor passed.
            activityItem.Title = "deleted improvement " + PayLoad.Title;
            activityItem.ActivityId = PayLoad.Id;

            return activityItem;
        }
    }
}
