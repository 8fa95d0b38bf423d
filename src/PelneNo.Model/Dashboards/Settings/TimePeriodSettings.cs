/*
 * A timeframe string, with an optional explicit period whose From and To are kept as strings.
 */
namespace PelneNo.Model.Dashboards.Settings
{

    public class TimePeriodSettings
    {
        public string Timeframe { get; set; }
        public TimePeriodFromToSettings Period { get; set; }
    }

    public class TimePeriodFromToSettings
    {
        public string From { get; set; }
        public string To { get; set; }
    }
}
