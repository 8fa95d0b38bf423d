/*
 * Logs a change to a deviation's evaluation, keyed by DeviationId. Action is set explicitly to
 * DeviationEvaluationChanged, and the evaluation details survive only in the serialized payload.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationEvaluationChanged : DigiEvent<DeviationEvaluation>
    {
        public DeviationEvaluationChanged(DeviationEvaluation payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationEvaluationChanged";
            activityItem.Title = "updated deviation evaluation";
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
