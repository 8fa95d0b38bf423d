/*
 * A widget layout that belongs to a dashboard page template rather than a live page.
 */
namespace PelneNo.Model.Dashboards
{
	public class DashboardWidgetTemplate : WidgetBase
	{
        public int DashboardPageTemplateId { get; set; }
	}
}
