/*
 * Logs the registration of a new deviation, with its title as the description and its Id as
 * ActivityId.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationCreated : DigiEvent<DeviationInfo>
    {
        public DeviationCreated(DeviationInfo payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "NewDeviation";
            activityItem.Title = "registered new deviation";
            activityItem.Description = PayLoad.Title;
            activityItem.ActivityId = PayLoad.Id;
            // The owner fields are filled from the creator fields, so the entry is attributed to
            // whoever registered the deviation.
            activityItem.ActivityOwner = PayLoad.CreatedByUser;
            activityItem.ActivityOwnerUserId = PayLoad.CreatedByUserId;

            return activityItem;
        }
    }
}
