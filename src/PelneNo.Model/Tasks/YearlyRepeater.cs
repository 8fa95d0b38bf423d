/*
 * Produces yearly copies of a board task up to the due date, each marked as created by the given
 * user.
 */
using System;
using System.Collections.Generic;

using PelneNo.Model.Auditing;
using PelneNo.Model.Users;

namespace PelneNo.Model.Tasks
{
  public class YearlyRepeater : TaskRepeaterBase
  {
    public IList<BoardTask> Repeat(UserInfo userinfo, BoardTask task, IList<BoardCategory> categories, TaskRepeatOption repeatOption)
    {
      var result = new List<BoardTask>();
      DateTime currentTime = task.BoardDate.Value;
      DateTime currentStartEndTime = task.BoardDate.Value;
      if (task.StartTime != null && task.StartTime < currentTime)
      {
        currentStartEndTime = (DateTime)task.StartTime;
      }
      // Each copy is offset from the original by a whole number of years, not from the previous
      // copy, so a leap-day start falls on the last day of February in common years and returns to
      // the leap day in leap years.
      for (int years = 1; currentTime.AddYears(years).Date <= repeatOption.DueDate; years++)
      {
        var newTask = CreateStartEndTimeTask(userinfo, task, currentTime.AddYears(years), currentStartEndTime.AddYears(years));
        newTask.SetCreatedBy(userinfo);
        result.Add(newTask);
      }
      return result;
    }

  }
}
