/*
 * Wraps a ThreeCItemConcern in a DigiEvent tagged "ThreeCItem". GetActivity sets a fixed title and
 * uses the concern's BoardTaskId as ActivityId.
 */
using PelneNo.Model.ThreeC;

namespace PelneNo.Model.SystemEvents
{
    public class ThreeCItemConcernUpdated : DigiEvent<ThreeCItemConcern>
    {
        public ThreeCItemConcernUpdated(ThreeCItemConcern payLoad) : base("ThreeCItem", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"updated concern for 3C item";
            activity.ActivityId = PayLoad.BoardTaskId;
            return activity;
        }
    }
}
