/*
 * Logs a change to an improvement suggestion's evaluation, keyed by SuggestionId. The title is
 * fixed, so what changed can be seen only in the serialized ImprovementEvaluation payload.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementEvaluationChanged : DigiEvent<ImprovementEvaluation>
    {
        public ImprovementEvaluationChanged(ImprovementEvaluation payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementEvaluationChanged";
            activityItem.Title = "updated improvement evaluation";
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
