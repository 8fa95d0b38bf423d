/*
 * Makes copies of a task every fourteen days, up to a due date. The board date and start date
 * advance together, so each copy keeps the same gap between start and board date as the source.
 */
using PelneNo.Model.Auditing;
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
    /// <summary>
    /// Repeats the task every other week
    /// column weekday will be set to the weekday of the original board date
    /// </summary>
    public class EveryOtherWeekRepeater : TaskRepeaterBase
    {
        public IList<BoardTask> Repeat(Users.UserInfo userinfo, BoardTask task, IList<BoardCategory> categories, TaskRepeatOption repeatOption)
        {
            List<BoardTask> result = new List<BoardTask>();

            DateTime boardDate = task.BoardDate.Value;
            DateTime startDate = task.BoardDate.Value;

            // The start is the earlier of StartTime and BoardDate, so a later start time is
            // ignored.
            if (task.StartTime.HasValue && task.StartTime.Value < boardDate)
                startDate = task.StartTime.Value;

            // Dates are compared by calendar day; for example, a board date on the 1st with a due
            // date on the 31st gives copies on the 15th and 29th.
            while (boardDate.AddDays(14).Date <= repeatOption.DueDate)
            {

                boardDate = boardDate.AddDays(14);
                startDate = startDate.AddDays(14);
                BoardTask clone = CreateStartEndTimeTask(userinfo, task, boardDate, startDate);
                Audit.SetCreatedBy(clone, userinfo);
                result.Add(clone);
            }

            return result;
        }
    }
}
