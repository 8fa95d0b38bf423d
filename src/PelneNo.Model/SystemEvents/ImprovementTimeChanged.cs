/*
 * Logs a change to an improvement suggestion's time information, keyed by SuggestionId. The fixed
 * title carries no values; the time data is recorded only in the serialized payload.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementTimeChanged : DigiEvent<ImprovementTime>
    {
        public ImprovementTimeChanged(ImprovementTime payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementTimeChanged";
            activityItem.Title = "updated improvement time info";
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
