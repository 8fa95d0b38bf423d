/*
 * Task status data, plus GetNextStatus, which cycles a status through three fixed values.
 */
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
  public class TaskStatus
  {
    public int TaskId { get; set; }
    public string Status { get; set; }
    public string ProgressStatus { get; set; }
    public string ResponsibleUserId { get; set; }

    public static string GetNextStatus(string currentStatus)
    {
      var statusOptions = new List<string>
      {
        "blank",
        "OK",
        "unacceptable"
      };
      // IndexOf is case-sensitive and returns -1 for null or unknown values, so those restart at
      // "blank"; "unacceptable" wraps to index 0, giving blank, OK, unacceptable, blank.
      int nextIndex = statusOptions.IndexOf(currentStatus) + 1;
      if (nextIndex == statusOptions.Count)
      {
        nextIndex = 0;
      }
      return statusOptions[nextIndex];
    }
  }

  public class TaskSiblingAndResponsible
  {
    public int? SiblingId { get; set; }
    public string ResponsibleUserId { get; set; }
  }
}
