/*
 * Produces weekly copies of a board task up to the due date, keeping an earlier StartTime's offset
 * from the board date.
 */
using System;
using System.Collections.Generic;

using PelneNo.Model.Auditing;
using PelneNo.Model.Users;

namespace PelneNo.Model.Tasks
{
  public class WeeklyRepeater : TaskRepeaterBase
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
      // The check looks one week ahead on the date part only, so a task on day 0 with a due date
      // on day 14 gets copies on days 7 and 14, and none if the due date is under a week away.
      while (currentTime.AddDays(7).Date <= repeatOption.DueDate)
      {
        currentTime = currentTime.AddDays(7);
        currentStartEndTime = currentStartEndTime.AddDays(7);
        var newTask = CreateStartEndTimeTask(userinfo, task, currentTime, currentStartEndTime);
        newTask.SetCreatedBy(userinfo);
        result.Add(newTask);
      }
      return result;
    }
  }


}
