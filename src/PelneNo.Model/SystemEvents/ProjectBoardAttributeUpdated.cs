/*
 * Logs an edit to a board attribute, using the same id layout as the add and delete events: the
 * attribute id in ActivityId and the board id in ParentId.
 */
using PelneNo.Model;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectBoardAttributeUpdated : DigiEvent<ProjectBoardAttribute>
    {
        public ProjectBoardAttributeUpdated(ProjectBoardAttribute payLoad) : base("ProjectBoardAttribute", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "updated attribute " + PayLoad.Name + " to board " + PayLoad.BoardId;
            result.ActivityId = PayLoad.Id;
            result.ParentId = PayLoad.BoardId;
            return result;
        }

    }
}
