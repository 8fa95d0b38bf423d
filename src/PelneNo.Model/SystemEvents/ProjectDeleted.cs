/*
 * Logs deletion of a Project, with its name in the title and its id as ActivityId.
 */
using PelneNo.Model;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectDeleted : DigiEvent<Project>
    {
        public ProjectDeleted(Project payLoad) : base("Project", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "deleted project " + PayLoad.Name;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
