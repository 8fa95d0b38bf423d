/*
 * Logs a project change on an improvement suggestion, keyed by SuggestionId.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementProjectChanged : DigiEvent<ImprovementProject>
    {
        public ImprovementProjectChanged(ImprovementProject payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementProjectChanged";
            // NewProject is appended in its string form. A null value leaves only the prefix,
            // because concatenation treats null as empty.
            activityItem.Title = "updated improvement project: " + PayLoad.NewProject;
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
