/*
 * Lightweight task projections: an id with its responsible user, a task to act on with board and
 * responsible-user details, and a UserTask summary. UserTask's constructor defaults TaskType to
 * "Board" and EntityType to "BoardTask"; both stay settable, so callers can replace them after
 * construction.
 */
using System;

namespace PelneNo.Model.Tasks
{
  public class TaskIdAndResponsible
  {
    public int Id { get; set; }
    public string ResponsibleUserId { get; set; }
  }

  public class TaskToAction
  {
    public int Id { get; set; }
    public int BoardId { get; set; }
    public DateTime? BoardDate { get; set; }
    public string ResponsibleUserId { get; set; }
    public string ResponsibleUser { get; set; }
    public string ResponsibleDisplayName { get; set; }
    public string Title { get; set; }
    public string Text { get; set; }
  }
  public class UserTask
  {
    public UserTask()
    {
      TaskType = "Board";
      EntityType = "BoardTask";
    }
    public int Id { get; set; }
    public string Title { get; set; }
    public string Text { get; set; }
    public string Color { get; set; }
    public int BoardId { get; set; }
    public string BoardName { get; set; }
    public string Status { get; set; }
    public DateTime? BoardDate { get; set; }
    public string ColumnCategory { get; set; }
    public string RowCategory { get; set; }
    public string EntityType { get; set; }
    public string TaskType { get; set; }
    public int? TaskTypeId { get; set; }

  }
}
