/*
 * A year and month pair; PeriodToMonthResolver returns lists of these.
 */
namespace PelneNo.Model.KPI
{
    public class MonthAndYear
    {
        public MonthAndYear(int year, int month)
        {
            Year=year;
            Month=month;
        }

        public int Year { get; set; }

        public int Month { get; set; }
    }
}
