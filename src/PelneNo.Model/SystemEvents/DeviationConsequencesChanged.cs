/*
 * Logs a change to a deviation's consequences, keyed by DeviationId. The changed values are not
 * put into the title and are recorded only through the serialized payload.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationConsequencesChanged : DigiEvent<DeviationConsequences>
    {
        public DeviationConsequencesChanged(DeviationConsequences payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationConsequencesChanged";
            activityItem.Title = "Changed deviation consequences";
            activityItem.ActivityId = PayLoad.DeviationId;

            return activityItem;
        }
    }
}
