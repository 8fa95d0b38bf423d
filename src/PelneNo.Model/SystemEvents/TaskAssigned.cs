/*
 * Wraps a TaskAssignedUser in a DigiEvent tagged "BoardTask". GetActivity points ActivityId at the
 * task and picks the title by whether a user is given.
 */
using PelneNo.Model.Tasks;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class TaskAssigned : DigiEvent<TaskAssignedUser>
    {
        public TaskAssigned(TaskAssignedUser payLoad) : base("BoardTask", payLoad)
        {

        }
        public override ActivityLogItem GetActivity()
        {

            var activity = base.GetActivity();
            activity.ActivityId = PayLoad.TaskId;

            activity.Title = $"cleared task responsible";

            // A null, empty or whitespace UserId means the responsible person was removed. In that
            // case the "cleared" title stays and the owner fields keep whatever the base entry
            // set.
            if (!String.IsNullOrWhiteSpace(PayLoad.UserId))
            {
                activity.Title = $"assigned task to {PayLoad.UserName}";
                activity.ActivityOwner = PayLoad.UserName;
                activity.ActivityOwnerUserId = PayLoad.UserId;
            }
            return activity;
        }
    }
}
