/*
 * Carries only the archived task's int id. GetActivity sets a fixed title and uses that id
 * directly as ActivityId.
 */
namespace PelneNo.Model.SystemEvents
{
    public class TaskArchived : DigiEvent<int>
    {
        public TaskArchived(int id) : base("BoardTask", id)
        {

        }
        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();

            activity.Title = $"archived task";
            activity.ActivityId = PayLoad;
            return activity;
        }
    }
}
