/*
 * Logs creation of a Project with action "NewProject" and the project name as description. The
 * creator's display name and user id become the activity owner.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectCreated : DigiEvent<Project>
    {
        public ProjectCreated(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Action = "NewProject";
            result.Title = "registered new project";
            result.Description = PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            result.ActivityOwner = PayLoad.CreatedByUserDisplayName;
            result.ActivityOwnerUserId = PayLoad.CreatedByUserId;
            return result;
        }

    }
}
