/*
 * A year and week pair; PeriodToWeekResolver returns lists of these.
 */
namespace PelneNo.Model.KPI
{
    public class WeekAndYear
    {
        public WeekAndYear(int year, int week)
        {
            Year=year;
            Week=week;
        }

        public int Year { get; set; }

        public int Week { get; set; }
    }
}
