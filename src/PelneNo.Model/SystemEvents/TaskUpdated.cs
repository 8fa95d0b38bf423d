/*
 * Wraps an updated BoardTask. GetActivity sets a fixed title, uses the task's Title as Description
 * and its Id as ActivityId; no changed fields are listed.
 */
using PelneNo.Model.Tasks;

namespace PelneNo.Model.SystemEvents
{
    public class TaskUpdated : DigiEvent<BoardTask>
    {
        public TaskUpdated(BoardTask payLoad) : base("BoardTask", payLoad)
        {
        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"updated task";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.Id;

            return activity;
        }

    }
}
