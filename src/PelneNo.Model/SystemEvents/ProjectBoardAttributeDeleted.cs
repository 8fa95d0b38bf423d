/*
 * Logs removal of a board attribute by name, with the attribute id as ActivityId and the board id
 * as ParentId, matching the add and update events.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectBoardAttributeDeleted : DigiEvent<ProjectBoardAttribute>
    {
        public ProjectBoardAttributeDeleted(ProjectBoardAttribute payLoad) : base("ProjectBoardAttribute", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "Deleted attribute " + PayLoad.Name + " from board " + PayLoad.BoardId;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }

}
