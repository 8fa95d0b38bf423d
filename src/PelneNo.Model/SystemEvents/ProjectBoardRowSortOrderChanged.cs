/*
 * Logs a row reordering on a board. Only the payload's BoardId is used, becoming ActivityId, and
 * the title does not name the board.
 */
using PelneNo.Model;
using PelneNo.Model.BoardData;

namespace PelneNo.Model.SystemEvents
{
    public class ProjectBoardRowSortOrderChanged : DigiEvent<ProjectBoardRowSortOrderList>
    {
        public ProjectBoardRowSortOrderChanged(ProjectBoardRowSortOrderList payLoad) : base("Board", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "changed sortorder of rows on board";
            result.ActivityId = PayLoad.BoardId;
            return result;
        }

    }
}
