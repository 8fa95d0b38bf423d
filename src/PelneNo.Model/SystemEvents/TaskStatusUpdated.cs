/*
 * Wraps a TaskStatus in a DigiEvent tagged "BoardTask". GetActivity maps the status string to a
 * title, sets Description to an empty string and uses TaskId as ActivityId.
 */
using PelneNo.Model.Tasks;

namespace PelneNo.Model.SystemEvents
{
    public class TaskStatusUpdated : DigiEvent<TaskStatus>
    {
        public TaskStatusUpdated(TaskStatus payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();

            // The match is exact and case-sensitive: "OK" gives completed and "unacceptable" gives
            // incomplete. Any other value, including null or "ok", keeps the cleared title.
            activity.Title = $"cleared task";
            if (PayLoad.Status == "OK")
            {
                activity.Title = $"completed task";
            }
            if (PayLoad.Status == "unacceptable")
            {
                activity.Title = $"marked task incomplete";
            }
            activity.Description = "";
            activity.ActivityId = PayLoad.TaskId;
            return activity;
        }
    }
}
