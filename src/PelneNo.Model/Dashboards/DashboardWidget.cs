/*
 * A widget placed on a live dashboard page.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PelneNo.Model.Dashboards
{
	public class DashboardWidget : WidgetBase
	{
        /// <summary>
        /// Each new instance gets a fresh GUID string unless a value is assigned over it.
        /// </summary>
        [Required]
        public string UId { get; set; } = Guid.NewGuid().ToString();
        public int DashboardPageId { get; set; }
	}
}
