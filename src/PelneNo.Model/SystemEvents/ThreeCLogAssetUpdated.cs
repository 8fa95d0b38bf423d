/*
 * Wraps a Board in a DigiEvent tagged "Board". GetActivity sets a fixed 3C Log title and uses the
 * board Id as ActivityId.
 */
namespace PelneNo.Model.SystemEvents
{
    public class ThreeCLogAssetUpdated : DigiEvent<Board>
    {
        public ThreeCLogAssetUpdated(Board payLoad) : base("Board", payLoad)
        {

        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"updated 3C Log";
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
