/*
 * Wraps a Board in a DigiEvent tagged "Board". GetActivity sets a fixed title about a created 3C
 * Log and uses the board Id as ActivityId.
 */
namespace PelneNo.Model.SystemEvents
{
    public class ThreeCLogCreated : DigiEvent<Board>
    {
        public ThreeCLogCreated(Board payLoad) : base("Board", payLoad)
        {

        }

        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"created 3C Log";
            activity.ActivityId = PayLoad.Id;
            return activity;
        }
    }
}
