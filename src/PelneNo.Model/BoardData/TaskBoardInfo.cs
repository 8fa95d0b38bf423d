/*
 * Names the board, row and category where a task sits.
 */
namespace PelneNo.Model.BoardData
{
	public class TaskBoardInfo
	{
		public int TaskId { get; set; }
		public string BoardName { get; set; }
		public string RowName { get; set; }
		public string CategoryName { get; set; }
	}
}
