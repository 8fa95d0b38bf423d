/*
 * Pairs a dashboard id with its title.
 */
namespace PelneNo.Model.Dashboards
{
    public class DashboardTitle
    {
        public int DashboardId { get; set; }
        public string Title { get; set; }
    }
}
