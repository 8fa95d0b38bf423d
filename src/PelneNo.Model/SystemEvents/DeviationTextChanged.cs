/*
 * Logs an edit of a deviation's description text, keyed by DeviationId.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.Extensions;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationTextChanged : DigiEvent<DeviationText>
    {
        public DeviationTextChanged(DeviationText payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "DeviationTextChanged";
            // The title receives NewText after a Left(200) call from the Extensions namespace,
            // while the JSON payload still carries the full DeviationText.
            activityItem.Title = "updated deviation description to: " + PayLoad.NewText.Left(200);
            activityItem.ActivityId = PayLoad.DeviationId;


            return activityItem;
        }
    }
}
