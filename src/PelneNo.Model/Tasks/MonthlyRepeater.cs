/*
 * Makes one copy of a task per month after its board date, through the due date, moving the start
 * date the same number of months.
 */
using PelneNo.Model.Auditing;
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
    public class MonthlyRepeater : TaskRepeaterBase
    {
        public IList<BoardTask> Repeat(Users.UserInfo userinfo, BoardTask task, IList<BoardCategory> categories, TaskRepeatOption repeatOption)
        {

            List<BoardTask> result = new List<BoardTask>();

            DateTime boardDate = task.BoardDate.Value;
            DateTime startDate = task.BoardDate.Value;

            if (task.StartTime.HasValue && task.StartTime.Value < boardDate)
                startDate = task.StartTime.Value;

            // Each offset is added to the original date rather than to the previous copy, so
            // AddMonths clamping does not build up. From the 31st, copies fall on the 28th or
            // 29th, then the 31st again.
            for (int months = 1; boardDate.AddMonths(months).Date <= repeatOption.DueDate; months++)
            {
                BoardTask clone = CreateStartEndTimeTask(userinfo, task, boardDate.AddMonths(months), startDate.AddMonths(months));
                Audit.SetCreatedBy(clone, userinfo);
                result.Add(clone);
            }

            return result;
        }
    }
}
