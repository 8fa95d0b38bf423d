/*
 * Logs a project status change under action "ProjectStatusUpdated". Status is appended to the
 * title and the project id becomes ActivityId.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectStatusUpdated : DigiEvent<Project>
    {
        public ProjectStatusUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectStatusUpdated";
            result.Title = "updated project status: " + PayLoad.Status;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
