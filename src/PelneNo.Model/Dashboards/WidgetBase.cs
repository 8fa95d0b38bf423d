/*
 * The shared widget layout: id, header, component name, settings string, grid position from Row
 * and Col, and size from SizeX and SizeY. DashboardWidget and DashboardWidgetTemplate both build
 * on it.
 */
using System.ComponentModel.DataAnnotations;

namespace PelneNo.Model.Dashboards
{
	public abstract class WidgetBase
	{
		[Required]
		public int Id { get; set; }
		public string Header { get; set; }
		[Required]
		public string Component { get; set; }

		public string Settings { get; set; }
		public int Row { get; set; }
		public int Col { get; set; }
		[Required]
		public int SizeX { get; set; }
		[Required]
		public int SizeY { get; set; }
	}
}
