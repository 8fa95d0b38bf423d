/*
 * Logs an updated ProjectAttribute, keeping the attribute's id as ActivityId. The owning project
 * id appears only in the title text.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectAttributeUpdated : DigiEvent<ProjectAttribute>
    {
        public ProjectAttributeUpdated(ProjectAttribute payLoad) : base("ProjectAttribute", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated attribute for projectId "+PayLoad.ProjectId;
            result.ActivityId = PayLoad.Id;
             return result;
        }

    }
}
