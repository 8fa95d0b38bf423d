/*
 * Picks a repeater from the repeat option's type and returns the copies it makes.
 */
using PelneNo.Model.Users;
using System.Collections.Generic;

namespace PelneNo.Model.Tasks
{
    public class TaskRepeater
    {
        public IList<BoardTask> Repeat(UserInfo userInfo, BoardTask task, IList<BoardCategory> categories, TaskRepeatOption repeatOption)
        {
            // The type is upper-cased before each comparison, so "weekly" and "Weekly" both match;
            // a null RepeatType throws here.
            if (repeatOption.RepeatType.ToUpper() == "WEEKLY")
            {
                return new WeeklyRepeater().Repeat(userInfo, task, categories, repeatOption);
            }
            else if (repeatOption.RepeatType.ToUpper() == "EVERYOTHERWEEK")
            {
                return new EveryOtherWeekRepeater().Repeat(userInfo, task, categories, repeatOption);
            }
            else if (repeatOption.RepeatType.ToUpper() == "MONTHLY")
            {
                return new MonthlyRepeater().Repeat(userInfo, task, categories, repeatOption);
            }
            else if (repeatOption.RepeatType.ToUpper() == "DAYOFMONTH")
            {
                return new DayOfMonthRepeater().Repeat(userInfo, task, categories, repeatOption);
            }
            else if (repeatOption.RepeatType.ToUpper() == "YEARLY")
            {
                return new YearlyRepeater().Repeat(userInfo, task, categories, repeatOption);
            }

            // An unrecognized type makes no copies and returns an empty list rather than failing.
            return new List<BoardTask>();
        }
    }
}
