/*
 * Wraps a TaskDuration in a DigiEvent tagged "BoardTask". GetActivity sets a fixed title and uses
 * TaskId as ActivityId; the duration value itself is not written to the entry.
 */
using PelneNo.Model.BoardData;
using PelneNo.Model.Tasks;

namespace PelneNo.Model.SystemEvents
{
    public class TaskDurationUpdated : DigiEvent<TaskDuration>
    {
        public TaskDurationUpdated(TaskDuration task):base("BoardTask" , task)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Updated task duration";
            activity.ActivityId = PayLoad.TaskId;
            return activity;
        }
    }
}
