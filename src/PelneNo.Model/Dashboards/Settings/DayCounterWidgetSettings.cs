/*
 * Settings for a day-counter widget: one data source with filters, a target date kept as a string,
 * a view-mode choice and a flag for editing in view mode.
 */
using System.Collections.Generic;

using PelneNo.Model.KPI.Filter;

namespace PelneNo.Model.Dashboards.Settings
{
    public class DayCounterWidgetSettings : WidgetSettingsBase
    {
        public DataSourceSettings DataSource { get; set; }
        public List<FilterElement> Filters { get; set; }

        public string TargetDate { get; set; }
        
        public string ViewModeSelection { get; set; }
        public bool EditInViewMode { get; set; }
    }
}
