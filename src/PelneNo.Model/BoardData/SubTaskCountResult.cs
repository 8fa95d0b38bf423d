/*
 * Holds a task's subtask count and its optional completed-subtask count.
 */
namespace PelneNo.Model.BoardData
{
	public class SubTaskCountResult
	{
		public int TaskId { get; set; }
		public int SubTaskCount { get; set; }
		public int? SubTaskCompletedCount { get; set; }
	}
}
