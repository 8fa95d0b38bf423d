/*
 * Logs a description edit under action "ProjectDescriptionUpdated". The title names the project,
 * but the new description text is not copied.
 */
using System;
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectDescriptionUpdated : DigiEvent<Project>
    {
        public ProjectDescriptionUpdated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectDescriptionUpdated";
            result.Title = "updated project description for project " + PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
