/*
 * Pairs a board task id with its row sort position.
 */
namespace PelneNo.Model.BoardData
{
	public class SmartActionListRowSortOrder
	{
		public int BoardTaskId { get; set; }
		public int SortOrder { get; set; }
	}
}
