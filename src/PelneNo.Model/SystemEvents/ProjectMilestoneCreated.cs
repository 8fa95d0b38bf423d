/*
 * Logs a created ProjectMilestone with a fixed title. The milestone id becomes ActivityId and its
 * project id becomes ParentId.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectMilestoneCreated : DigiEvent<ProjectMilestone>
    {
        public ProjectMilestoneCreated(ProjectMilestone payLoad) : base("ProjectMilestone", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "created project milestone";
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.ProjectId;
            return result;
        }

    }
}
