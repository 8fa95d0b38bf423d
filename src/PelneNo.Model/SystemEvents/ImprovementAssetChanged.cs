/*
 * Logs an asset change on an improvement suggestion, keyed by SuggestionId.
 */
using PelneNo.Model.Improvement;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class ImprovementAssetChanged : DigiEvent<ImprovementAsset>
    {
        public ImprovementAssetChanged(ImprovementAsset payLoad) : base("ImprovementSuggestion", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "ImprovementAssetChanged";
            // The new asset is appended in its string form. A null NewAsset leaves only the title
            // prefix.
            activityItem.Title = "updated improvementasset: " + PayLoad.NewAsset;
            activityItem.ActivityId = PayLoad.SuggestionId;

            return activityItem;
        }
    }
}
