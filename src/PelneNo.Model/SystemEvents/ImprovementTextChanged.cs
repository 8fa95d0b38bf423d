/*
 * Logs an edit of an improvement suggestion's text, keyed by SuggestionId.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.Extensions;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementTextChanged : DigiEvent<ImprovementText>
    {
        public ImprovementTextChanged(ImprovementText payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementTextChanged";
            // The title gets NewText after a Left(200) call, while the full ImprovementText is
            // still serialized into the JSON payload.
            activityItem.Title = "updated improvement suggestion text to: " + PayLoad.NewText.Left(200);
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
