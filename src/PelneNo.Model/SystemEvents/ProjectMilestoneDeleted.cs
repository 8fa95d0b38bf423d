/*
 * Logs a deleted milestone by name. ActivityId is the milestone and ParentId is its project,
 * matching the create and update events.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectMilestoneDeleted : DigiEvent<ProjectMilestone>
    {
        public ProjectMilestoneDeleted(ProjectMilestone payLoad) : base("ProjectMilestone", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "deleted project milestone "+ PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.ProjectId;
            return result;
        }

    }
}
