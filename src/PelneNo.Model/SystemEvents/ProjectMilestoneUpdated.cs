/*
 * Logs a milestone update with its name in the title. The milestone id becomes ActivityId and the
 * owning project id becomes ParentId.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectMilestoneUpdated : DigiEvent<ProjectMilestone>
    {
        public ProjectMilestoneUpdated(ProjectMilestone payLoad) : base("ProjectMilestone", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated project milestone: " + PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.ProjectId;
            return result;
        }

    }
}
