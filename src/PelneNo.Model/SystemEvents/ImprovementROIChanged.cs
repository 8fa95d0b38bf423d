/*
 * Logs a change to an improvement suggestion's ROI information, keyed by SuggestionId. The title
 * is fixed, so the figures themselves are kept only in the JSON payload.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementROIChanged : DigiEvent<ImprovementROI>
    {
        public ImprovementROIChanged(ImprovementROI payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementROIChanged";
            activityItem.Title = "updated improvement roi info";
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
