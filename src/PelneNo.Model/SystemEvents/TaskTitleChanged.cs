/*
 * Wraps a TaskTitle in a DigiEvent tagged "BoardTask". GetActivity sets a fixed title, puts the
 * new title text in Description and uses TaskId as ActivityId.
 */
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class TaskTitleChanged : DigiEvent<TaskTitle>
    {
        public TaskTitleChanged(TaskTitle payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Title = $"Task title changed";
            activity.Description = PayLoad.Title;
            activity.ActivityId = PayLoad.TaskId;
            return activity;
        }
    }
}
