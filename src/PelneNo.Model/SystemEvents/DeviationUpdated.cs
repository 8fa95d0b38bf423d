/*
 * Logs a general deviation update, with the deviation title as the description.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationUpdated : DigiEvent<DeviationInfo>
    {
        public DeviationUpdated(DeviationInfo payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "updated deviation";
            activityItem.Description = PayLoad.Title;
            activityItem.ActivityId = PayLoad.Id;
            // The owner fields come from Owner and OwnerUserId, whereas DeviationCreated uses the
            // CreatedBy fields, so updates are attributed to the deviation's owner rather than its
            // creator.
            activityItem.ActivityOwner = PayLoad.Owner;
            activityItem.ActivityOwnerUserId = PayLoad.OwnerUserId;

            return activityItem;
        }
    }
}
