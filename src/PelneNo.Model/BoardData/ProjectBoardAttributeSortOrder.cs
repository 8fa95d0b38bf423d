/*
 * Pairs a board attribute id with its new sort position.
 */
namespace PelneNo.Model.BoardData
{
	public class ProjectBoardAttributeSortOrder
	{
		public int BoardAttributeId { get; set; }
		public int SortOrder { get; set; }
	}
}
