/*
 * Pairs a dashboard id with that dashboard's settings string.
 */
namespace PelneNo.Model.Dashboards
{
    public class DashboardSettings
    {
        public int DashboardId { get; set; }

        public string Settings { get; set; }
    }
}
