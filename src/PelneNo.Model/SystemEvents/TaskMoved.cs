/*
 * Wraps a TaskMovedInfo in a DigiEvent tagged "BoardTask". GetActivity uses TaskId as ActivityId
 * with a fixed title about a new row or column; the positions are not recorded.
 */
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class TaskMoved : DigiEvent<TaskMovedInfo>
    {
        public TaskMoved(TaskMovedInfo payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.ActivityId = PayLoad.TaskId;
            activity.Title = $"Moved task to a new row or column";
            return activity;
        }
    }
}
