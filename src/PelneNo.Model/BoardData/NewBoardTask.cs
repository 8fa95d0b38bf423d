/*
 * Holds the data for a board task being created and turns it into a BoardTask. The constructor
 * presets Status and an empty Cells list. MapToBoardTask copies the fields, fills in defaults and
 * maps subtasks recursively.
 */
using System;
using System.Collections.Generic;
using PelneNo.Model.A3;
using PelneNo.Model.Document;
using PelneNo.Model.SmartActionList;

namespace PelneNo.Model.BoardData
{
	public class NewBoardTask : TaskIdentity
	{
		public NewBoardTask()
		{
			Status = "blank";
			Cells = new List<SmartActionListCell>();
		}

		public int SortOrder { get; set; }
		public int? ColumnCategoryId { get; set; }
		public int? RowCategoryId { get; set; }

		public string Title { get; set; }
		public string Text { get; set; }

		public bool IsActionItem { get; set; }

		public string Color { get; set; }
		public string Status { get; set; }

		public ICollection<TaskTag> Tags { get; set; }
		public List<NewBoardTask> SubTasks { get; set; }
		public List<FileInfo> Files { get; set; }
		public List<SmartActionListCell> Cells { get; set; }

		public ICollection<BoardTaskStrategyGoal> Goals { get; set; }

		public DateTime? BoardDate { get; set; }

		public DateTime? StartTime { get; set; }

		public DateTime? EndTime { get; set; }

		public string ResponsibleUser { get; set; }
		public string ResponsibleDisplayName { get; set; }

		public int? A3StepId { get; set; }

		/// <summary>
		/// Tags, Goals and Cells are passed as the same collection objects, so later changes to
		/// them show on both tasks.
		/// </summary>
		public BoardTask MapToBoardTask()
		{
			var task = new BoardTask
			{
				RowCategoryId = RowCategoryId,
				ColumnCategoryId = ColumnCategoryId,
				Status = Status,
				BoardId = BoardId,
				BoardDate = BoardDate,
				StartTime = StartTime,
				EndTime = EndTime,
				Title = Title,
				Text = Text,
				Color = Color,
				Tags = Tags,
				Goals = Goals,
				SortOrder = SortOrder,

				ResponsibleDisplayName = ResponsibleDisplayName,
				ResponsibleUser = ResponsibleUser,
				ResponsibleUserId = ResponsibleUserId,
				IsActionItem = IsActionItem,
				A3StepId = A3StepId,
				A3Id = A3Id,
			};

			// A task without an end time ends on its board date. With BoardDate set and EndTime
			// null, EndTime becomes BoardDate.
			if (!task.EndTime.HasValue)
			{
				task.EndTime = task.BoardDate;
			}

			// The subtask list is always created, even when it stays empty. Each subtask is mapped
			// by this same method, so its own defaults apply. SubTaskCount is set only when
			// SubTasks is present.
			task.SubTasks = new List<BoardTask>();
			if (SubTasks != null)
			{
				foreach (var t in SubTasks)
				{
					var sub = t.MapToBoardTask();
					task.SubTasks.Add(sub);
				}
				
				task.SubTaskCount = SubTasks.Count;
			}
			
			if (Cells != null)
			{
				task.Cells = Cells;
			}
			return task;
		}
	}
}
