/*
 * Logs a new attribute defined on a board. The title takes the form "added attribute N to board
 * B", ActivityId is the attribute and ParentId is the board id.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectBoardAttributeAdded : DigiEvent<ProjectBoardAttribute>
    {
        public ProjectBoardAttributeAdded(ProjectBoardAttribute payLoad) : base("ProjectBoardAttribute", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "added attribute "+PayLoad.Name + " to board " + PayLoad.BoardId;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }
}
