/*
 * Logs a project being attached to a board. The title combines the project name and the board id,
 * and ParentId is set to the board id.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectAddedToBoard : DigiEvent<ProjectBoard>
    {
        public ProjectAddedToBoard(ProjectBoard payLoad) : base("Board", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            // PayLoad.Project must be loaded, since its Name is read here.
            result.Title = "added project " + PayLoad.Project.Name + " to board " + PayLoad.BoardId;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }
}
