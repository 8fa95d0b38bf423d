/*
 * Describes moving a board task between rows, columns and positions. TaskMovedOperation pairs a
 * task with such info seeded from that task, and TaskMovedOptions adds date options.
 */
using PelneNo.Model.A3;
using System;
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
	public class TaskMovedInfo
	{
		public TaskMovedInfo()
		{
			
		}

		/// <summary>
		/// Seeds both the from and to fields with the task's current row and column, so the info
		/// starts as a move in place. A missing category id leaves that from/to pair at 0.
		/// </summary>
		public TaskMovedInfo(BoardTask task)
		{
			TaskId = task.Id;
			if(task.ColumnCategoryId.HasValue)
			{
				FromColumnId = task.ColumnCategoryId.Value;
				ToColumnId = task.ColumnCategoryId.Value;
			}
			if(task.RowCategoryId.HasValue)
			{
				FromRowId = task.RowCategoryId.Value;
				ToRowId = task.RowCategoryId.Value;
			}

			BoardDate = task.BoardDate;
			ResponsibleUserId = task.ResponsibleUserId;
		}

		public int TaskId { get; set; }
		public int ToIndex { get; set; }
		public int FromRowId { get; set; }
		public int FromColumnId { get; set; }
		public int ToRowId { get; set; }
		public int ToColumnId { get; set; }
		public DateTime? BoardDate { get; set; }
		public IList<TaskOrder> TaskOrders { get; set; }
		public string ResponsibleUserId { get; set; }

		/// <summary>
		/// Swaps the row and column axes rather than from and to: the column fields take the row
		/// ids and the row fields take the column ids. For example, FromColumnId 3 and FromRowId 8
		/// become 8 and 3.
		/// </summary>
		public void ReverseIndexes()
		{
			var fromCol = FromColumnId;
			var fromRow = FromRowId;

			var toCol = ToColumnId;
			var toRow = ToRowId;

			FromColumnId = fromRow;
			ToColumnId = toRow;

			FromRowId = fromCol;
			ToRowId = toCol;
		}
	}

	public class TaskOrder
	{
		public int TaskId { get; set; }
		public int Index { get; set; }
	}

	public class TaskMovedOperation
	{
		public BoardTask Task { get; set; }
		public TaskMovedInfo TaskMoved { get; set; }

		public TaskMovedOperation(BoardTask task)
		{
			Task = task;
			TaskMoved = new TaskMovedInfo(task);
		}
	}

	public class TaskMovedOptions : TaskMovedInfo
	{
		public DateOptions DateOptions { get; set; }
	}
}
