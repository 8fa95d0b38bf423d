/*
 * Expands a time period into the calendar months it touches, in order, starting at the month of
 * From.
 */
using PelneNo.Model.DateAndTime;
using System;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class PeriodToMonthResolver
    {
        public static List<MonthAndYear> Resolve(TimePeriod timePeriod)
        {
            List<MonthAndYear> result = new List<MonthAndYear>();
            int year = timePeriod.From.Year;
            int month = timePeriod.From.Month;

            DateTime fromDate = new DateTime(timePeriod.From.Year, timePeriod.From.Month, 1);
            DateTime date = new DateTime(timePeriod.To.Year, timePeriod.To.Month, 1);
            DateTime toDate = date.AddMonths(1).AddDays(-1);

            // Spans the first day of the From month to the last day of the To month, so the day
            // within either month does not change the count.
            var span = DateTimeSpan.CompareDates(fromDate, toDate);

            var i = span.Years * 12 + span.Months;

            // A leftover part month adds one. For example, with From in month 11 and To in month 2
            // of the next year, a span of 3 months plus days gives 4, and the loop emits 11, 12,
            // 1, 2, rolling the year after 12.
            if (span.Days > 0 || span.Hours > 0) i += 1;

            for (int j = 0; j < i; j++)
            {
                result.Add(new MonthAndYear(year, month));

                month += 1;
                if (month > 12)
                {
                    month = 1;
                    year += 1;
                }
            }

            return result;
        }
    }
}
