/*
 * Wraps a TaskStartDate in a DigiEvent tagged "BoardTask". GetActivity sets a fixed title and uses
 * TaskId as ActivityId; the start date value is not written to the entry.
 */
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class TaskStartDateUpdated : DigiEvent<TaskStartDate>
    {
        public TaskStartDateUpdated(TaskStartDate task) : base("BoardTask", task)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            activity.Title = $"Updated start date";
            activity.ActivityId = PayLoad.TaskId;
            return activity;
        }
    }

}
