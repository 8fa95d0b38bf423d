/*
 * Carries only the deleted task's int id. GetActivity sets a fixed title and uses that id directly
 * as ActivityId.
 */
namespace PelneNo.Model.SystemEvents
{
    public class TaskDeleted : DigiEvent<int>
    {
        public TaskDeleted(int id) : base("BoardTask", id)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"deleted task";
            activity.ActivityId = PayLoad;
            return activity;
        }
    }
}
