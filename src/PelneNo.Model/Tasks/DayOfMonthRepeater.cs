using PelneNo.Model.Auditing;
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
    /// <summary>
    /// Repeats monthly on the original day, clamping to the last day when a month is shorter.
    /// </summary>
    public class DayOfMonthRepeater : TaskRepeaterBase
    {
        public IList<BoardTask> Repeat(Users.UserInfo userInfo, BoardTask task, IList<BoardCategory> categories, TaskRepeatOption repeatOption)
        {
            List<BoardTask> result = new List<BoardTask>();

            // BoardDate must have a value; an empty one throws InvalidOperationException.
            DateTime boardDate = task.BoardDate.Value;
            int dayOfDueDate = task.BoardDate.Value.Day;
            int month = 0;
            int year = 0;
            int daysInMonth = 0;

            while (boardDate <= repeatOption.DueDate)
            {
                month = boardDate.Month + 1;
                //Making sure new year happens between Dec and Jan
                if (month > 12)
                {
                    month = 1;
                    year = boardDate.Year + 1;
                }
                else
                {
                    year = boardDate.Year;
                }

                daysInMonth = DateTime.DaysInMonth(year, month);

                //take month of board date, and plus one month, find days int the month, if due day of month is greater then days in the next month set to last day of month
                if (dayOfDueDate > daysInMonth)
                {
                    boardDate = new DateTime(year, month, daysInMonth, boardDate.Hour, boardDate.Minute, boardDate.Second);
                }
                else
                {
                    // After a clamp this restores the original day. Feb 28 with due day 31 becomes
                    // Mar 28, then plus 3 days gives Mar 31.
                    boardDate = boardDate.AddMonths(1).AddDays(dayOfDueDate - boardDate.Day);
                }

                // A date whose day falls past DueDate ends the loop before it is added.
                if (boardDate.Date > repeatOption.DueDate)
                    break;

                BoardTask clone = CreateTask(userInfo, task, boardDate);
                Audit.SetCreatedBy(clone, userInfo);
                result.Add(clone);
            }

            return result;
        }
    }
}
