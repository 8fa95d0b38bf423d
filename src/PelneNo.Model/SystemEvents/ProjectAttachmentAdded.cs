/*
 * Logs an attachment added to a project under activity "Project" and action
 * "ProjectAttachmentAdded". Both ActivityId and ParentId hold the project id, so the attachment's
 * own id is not recorded.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectAttachmentAdded : DigiEvent<ProjectAttachment>
    {
        public ProjectAttachmentAdded(ProjectAttachment payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Activity = "Project";
            result.Action = "ProjectAttachmentAdded";
            result.Title = "added attachment to Project";
            result.ActivityId = PayLoad.ProjectId;
            result.ParentId = PayLoad.ProjectId;
            return result;
        }

    }
}
