/*
 * Options for shifting a week. They give the starting week as a start and end time, a number of
 * days, and time zone data both as an offset object and as a name.
 */
using PelneNo.Model.DateAndTime;
using System;

namespace PelneNo.Model.BoardData
{
    public class MoveWeekOptions
    {
        public Week FromWeek { get; set; }
        public int NumberOfDays { get; set; }
        public TimeZoneOffset TimeZoneOffset { get; set; }
        public string TimeZone { get; set; }
    }

    public class Week
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
