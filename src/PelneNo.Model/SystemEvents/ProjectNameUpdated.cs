/*
 * Logs a project rename under action "ProjectNameUpdated". The title carries the new Name as read
 * from the payload, and ActivityId is the project id.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectNameUpdated : DigiEvent<Project>
    {
        public ProjectNameUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectNameUpdated";
            result.Title = "updated project name: " + PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
