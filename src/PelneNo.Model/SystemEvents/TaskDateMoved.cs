/*
 * Wraps a TaskMovedInfo in a DigiEvent tagged "BoardTask". GetActivity uses TaskId as ActivityId
 * with a fixed title about a new date. It shares its payload type with TaskMoved and differs only
 * in the title.
 */
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class TaskDateMoved : DigiEvent<TaskMovedInfo>
    {
        public TaskDateMoved(TaskMovedInfo payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.ActivityId = PayLoad.TaskId;

            activity.Title = $"Moved task to a new date";
            return activity;
        }
    }
}
