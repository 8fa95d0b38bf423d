/*
 * Logs a project detached from a board under the "Project" label. The project name becomes the
 * description, so PayLoad.Project must be loaded, and ActivityId is the ProjectBoard record's own
 * id.
 */
using System;
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectRemovedFromBoard : DigiEvent<ProjectBoard>
    {
        public ProjectRemovedFromBoard(ProjectBoard payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "ProjectRemovedFromBoard";
            result.Title = "removed project from board";
            result.Description = PayLoad.Project.Name;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
