/*
 * Logs that a deviation was activated to A3, with the deviation title as the description.
 */
using PelneNo.Model.Deviations;
using PelneNo.Model.SystemLogs;

namespace PelneNo.Model.SystemEvents
{
    public class DeviationActivatedToA3 : DigiEvent<Deviation>
    {
        public DeviationActivatedToA3(Deviation payLoad) : base("Deviation", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "activated deviation to A3";
            activityItem.Description = PayLoad.Title;
            activityItem.ActivityId = PayLoad.Id;
            // ParentId takes the deviation's A3Id, linking the entry to that id as well as to the
            // deviation.
            activityItem.ParentId = PayLoad.A3Id;

            return activityItem;
        }
    }
}
