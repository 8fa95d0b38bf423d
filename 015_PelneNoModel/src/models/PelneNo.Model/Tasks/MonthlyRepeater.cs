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

            while (boardDate <= repeatOption.DueDate)
            {
                boardDate = boardDate.AddMonths(1);
                startDate = startDate.AddMonths(1);
                BoardTask clone = CreateStartEndTimeTask(userinfo, task, boardDate, startDate);
                Audit.SetCreatedBy(clone, userinfo);
                result.Add(clone);
            }

            return result;
        }
    }
}
