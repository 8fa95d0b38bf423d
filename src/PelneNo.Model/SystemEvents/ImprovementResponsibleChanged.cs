/*
 * Logs a change of the responsible person on an improvement suggestion, keyed by SuggestionId.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementResponsibleChanged : DigiEvent<ImprovementResponsible>
    {
        public ImprovementResponsibleChanged(ImprovementResponsible payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Action becomes UpdatedResponsibleSuggestion instead of the class name, matching the
            // naming used by the deviation responsible event.
            activityItem.Action = "UpdatedResponsibleSuggestion";
            activityItem.Title = "updated responsible for improvement suggestion";
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
