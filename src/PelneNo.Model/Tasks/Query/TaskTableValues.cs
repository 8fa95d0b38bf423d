/*
 * Result shapes for a task table query: TaskTableValues pairs a Total count with a list of
 * flattened task rows, and nothing here ties Total to Values.Count. Each row carries its board,
 * asset, grid position, dates, responsible user, and comment, attachment and subtask counts.
 */
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Tasks.Query
{
  public class TaskTableValues
  {
    public int Total { get; set; }
    public List<TaskTableValue> Values { get; set; }
  }
  public class TaskTableValue
  {
    public int Id { get; set; }
    public int? ParentId { get; set; }
    public string TaskType { get; set; }

    public string Status { get; set; }

    public int BoardId { get; set; }
    public string BoardName { get; set; }
    public string BoardType { get; set; }
    public string AssetName { get; set; }

    public string Row { get; set; }
    public string Col { get; set; }
    public string Text { get; set; }
    public string Title { get; set; }
    public DateTime LastModified { get; set; }
    public DateTime? DueDate { get; set; }
    public string ResponsibleUserId { get; set; }
    public string ResponsibleUser { get; set; }

    public int CommentCount { get; set; }
    public int AttachmentCount { get; set; }
    public int SubTaskCount { get; set; }
    /// <summary>
    /// Read together with SubTaskCount, so 3 and 5 mean three of five subtasks are done.
    /// </summary>
    public int SubTaskCompletedCount { get; set; }
  }
}
