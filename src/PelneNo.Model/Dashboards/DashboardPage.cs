/*
 * Describes one page of a dashboard: a title, a sort position, the owning dashboard's id, a
 * settings string and its widgets.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Dashboards
{
	public class DashboardPage
	{
		public DashboardPage()
		{
			Widgets = new List<DashboardWidget>();
			// A new page gets the title "1" and an empty widget list until something overwrites
			// them.
			Title = "1";

		}

		public int Id { get; set; }
		public string Title { get; set; }
		public int SortOrder { get; set; }
		public int DashboardId { get; set; }

		public string Settings { get; set; }
		public ICollection<DashboardWidget> Widgets { get; set; }
	}
}
