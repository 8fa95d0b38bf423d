/*
 * Holds a task's title, and a task's source and target board ids.
 */
namespace PelneNo.Model.BoardData
{
	public class TaskTitle
	{
		public int TaskId { get; set; }
		public string Title { get; set; }
	}

	public class TaskBoard
	{
		public int TaskId { get; set; }
		public int ToBoardId { get; set; }
		public int FromBoardId { get; set; }
	}
}
