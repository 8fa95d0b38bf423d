/*
 * Expands a time period into ISO week-year and week pairs, ending with the week of To. The time of
 * day is dropped.
 */
using NodaTime;
using NodaTime.Calendars;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.KPI
{
    public class PeriodToWeekResolver
    {
        public static List<WeekAndYear> Resolve(TimePeriod timePeriod)
        {
            List<WeekAndYear> result = new List<WeekAndYear>();

            var weekRule=WeekYearRules.Iso;

            LocalDate fromDate = new LocalDate(timePeriod.From.Year, timePeriod.From.Month, timePeriod.From.Day);
            LocalDate toDate = new LocalDate(timePeriod.To.Year, timePeriod.To.Month, timePeriod.To.Day);

            var year = weekRule.GetWeekYear(fromDate);
            var week = weekRule.GetWeekOfWeekYear(fromDate);

            // Near New Year the ISO week-year can differ from the calendar year, so weeks match on
            // both values.
            var yearTo = weekRule.GetWeekYear(toDate);
            var weekTo = weekRule.GetWeekOfWeekYear(toDate);

            while (fromDate.CompareTo(toDate) <= 0)
            {
                year = weekRule.GetWeekYear(fromDate);
                week = weekRule.GetWeekOfWeekYear(fromDate);

                // The loop never adds To's own week. Stepping seven days visits each earlier week
                // once.
                if(year==yearTo && week == weekTo) break;

                result.Add(new WeekAndYear(year, week));

                fromDate = fromDate.PlusDays(7);
            }

            // When From and To fall in the same week, the loop breaks at once, so that week is
            // added here. When From is after To, the list stays empty.
            if (result.Count == 0 && fromDate.CompareTo(toDate) <= 0) result.Add(new WeekAndYear(yearTo, weekTo));
            if (result.Count > 0)
            {
                var lastWeekAndYear = result.Last();

                // After the break the list ends one week short, so To's week is appended here.
                if (lastWeekAndYear.Year != yearTo || lastWeekAndYear.Week != weekTo) result.Add(new WeekAndYear(yearTo, weekTo));
            }

            return result;
        }
    }
}
