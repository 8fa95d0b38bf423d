/*
 * Carries an optional date and a day-of-week name as a string.
 */
using System;

namespace PelneNo.Model.BoardData
{
    public class DateOptions
    {
        public DateTime? Date { get; set; }
        public string DayOfWeek { get; set; }
    }
}
