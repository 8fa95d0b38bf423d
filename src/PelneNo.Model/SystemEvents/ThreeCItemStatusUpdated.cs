/*
 * Wraps a ThreeCStatus in a DigiEvent tagged "ThreeCItem". GetActivity sets a fixed title and uses
 * the payload's BoardTaskId as ActivityId; the status value is not written.
 */
using PelneNo.Model.ThreeC;

namespace PelneNo.Model.SystemEvents
{
    public class ThreeCItemStatusUpdated : DigiEvent<ThreeCStatus>
    {
        public ThreeCItemStatusUpdated(ThreeCStatus payLoad) : base("ThreeCItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"updated status for 3C item";
            activity.ActivityId = PayLoad.BoardTaskId;
            return activity;
        }
    }
}
