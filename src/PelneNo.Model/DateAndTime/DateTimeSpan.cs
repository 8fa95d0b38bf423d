/*
 * Gives the whole years, months, days and hours between two dates, in either order, because
 * earlier and later dates are swapped first.
 */
using System;

namespace PelneNo.Model.DateAndTime
{
    public struct DateTimeSpan
    {
        public int Years { get; private set; }
        public int Months { get; private set; }
        public int Days { get; private set; }
        public int Hours { get; private set; }

        public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
        {
            if (date2 < date1)
            {
                (date1, date2) = (date2, date1);
            }

            int months = (date2.Year - date1.Year) * 12 + date2.Month - date1.Month;
            // The plain month count can overshoot when the start day does not exist or falls
            // later. For example, Jan 31 to Mar 1 gives 2 months, but Jan 31 plus 2 months is Mar
            // 31, so it drops to 1, leaving 1 day.
            if (date1.AddMonths(months) > date2)
            {
                months--;
            }

            TimeSpan rest = date2 - date1.AddMonths(months);
            return new DateTimeSpan { Years = months / 12, Months = months % 12, Days = rest.Days, Hours = rest.Hours };
        }
    }
}
