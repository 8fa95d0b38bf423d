/*
 * Logs a link removed from a project. Unlike the add event, ActivityId is the link's own id and
 * ParentId is the project id.
 */
namespace PelneNo.Model.SystemEvents
{
    public class ProjectLinkDeleted : DigiEvent<Link>
    {
        public ProjectLinkDeleted(Link payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Activity = "Project";
            result.Title = "Deleted link from Project";
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.ProjectId;
            return result;
        }

    }
}
