/*
 * Logs a change of a deviation's status.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationChangedStatus : DigiEvent<DeviationStatus>
    {
        public DeviationChangedStatus(DeviationStatus payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            // Action is overridden to UpdatedStatusDeviation instead of the class name, so
            // anything that filters activity by Action must match this string.
            activityItem.Action = "UpdatedStatusDeviation";
            activityItem.Title = "Changed deviation status";
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
