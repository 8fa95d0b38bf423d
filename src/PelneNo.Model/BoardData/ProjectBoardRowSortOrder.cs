/*
 * Pairs a row id with its new sort position.
 */
namespace PelneNo.Model.BoardData
{
	public class ProjectBoardRowSortOrder
	{
		public int RowId { get; set; }
		public int SortOrder { get; set; }
	}
}
