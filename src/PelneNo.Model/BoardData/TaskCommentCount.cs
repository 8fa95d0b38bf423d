/*
 * Holds the comment count for one task.
 */
namespace PelneNo.Model.BoardData
{
	public class TaskCommentCount
	{
		public int TaskId { get; set; }
		public int CommentCount { get; set; }
	}
}
