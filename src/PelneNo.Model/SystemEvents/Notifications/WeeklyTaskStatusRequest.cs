/*
 * Wraps a WeeklyTaskStatus recipient (user id, name and email) in a DigiEvent tagged "Report".
 * GetActivity sets Action to the event name and a title naming the user. It leaves ActivityId and
 * the other fields as the base entry sets them.
 */
using System;

namespace PelneNo.Model.SystemEvents.Notifications
{
    public class WeeklyTaskStatusRequest:DigiEvent<WeeklyTaskStatus>
    {
        public WeeklyTaskStatusRequest(WeeklyTaskStatus payLoad) : base("Report",payLoad)
        {
        
        }
        public override ActivityLogItem GetActivity()
        {
            var activity = base.GetActivity();
            activity.Action = "WeeklyTaskStatusRequest";
            activity.Title = $"Request report to user: {PayLoad.FullName}";
            return activity;
        }
    }
    public class WeeklyTaskStatus
    {
        public string UserId { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
    }
}
