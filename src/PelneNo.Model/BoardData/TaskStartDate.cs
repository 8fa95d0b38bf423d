/*
 * Holds a task id with its optional start time.
 */
using System;

namespace PelneNo.Model.BoardData
{
	public class TaskStartDate
	{
		public int TaskId { get; set; }
		public DateTime? StartTime { get; set; }
	}
}
