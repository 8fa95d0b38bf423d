/*
 * Logs a link added to a project under activity "Project" and action "ProjectLinkAdded".
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectLinkAdded : DigiEvent<Link>
    {
        public ProjectLinkAdded(Link payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Activity = "Project";
            result.Action = "ProjectLinkAdded";
            result.Title = "added link to Project";
            // ProjectId is nullable: ActivityId falls back to 0 when it is null, while ParentId
            // receives the nullable value as it is.
            result.ActivityId = PayLoad.ProjectId.GetValueOrDefault();
            result.ParentId = PayLoad.ProjectId;
            return result;
        }

    }

}
