/*
 * The template form of a dashboard page. It points to a DashboardTemplate id and holds widget
 * templates instead of live widgets.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Dashboards
{
	public class DashboardPageTemplate
	{
		public DashboardPageTemplate()
		{
			Widgets = new List<DashboardWidgetTemplate>();
			// As with a live page, a new template page defaults to the title "1" and an empty
			// widget list.
			Title = "1";

		}

		public int Id { get; set; }
		public string Title { get; set; }
		public int SortOrder { get; set; }
		public int DashboardTemplateId { get; set; }

		public string Settings { get; set; }
		public ICollection<DashboardWidgetTemplate> Widgets { get; set; }
	}
}
