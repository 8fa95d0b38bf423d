/*
 * Logs a column reordering on a board, with the board id both in the title and as ActivityId. The
 * new order itself is not written into the entry.
 */
using PelneNo.Model;
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectBoardSortOrderChanged : DigiEvent<ProjectBoardSortOrder>
    {
        public ProjectBoardSortOrderChanged(ProjectBoardSortOrder payLoad) : base("Board", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "changed sortorder of columns on board "+ PayLoad.BoardId;
            result.ActivityId = PayLoad.BoardId;
            return result;
        }

    }
}
