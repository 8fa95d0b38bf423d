/*
 * A shared base for widgets that read one data source. It adds filters, a time period, grouping
 * and stacking columns, decimal places, a formula string and a target-goal toggle.
 */
using System.Collections.Generic;

using PelneNo.Model.KPI.Filter;

namespace PelneNo.Model.Dashboards.Settings
{
    public class SingleDatasourceWidgetSettings : WidgetSettingsBase
    {
        public DataSourceSettings DataSource { get; set; }
        public List<FilterElement> Filters { get; set; }

        public TimePeriodSettings TimePeriod { get; set; }

        public string GroupedBy { get; set; }

        public string GroupColumn { get; set; }

        public string StackingColumn { get; set; }

        /// <summary>
        /// An int, so it is 0 when not set.
        /// </summary>
        public int Decimals { get; set; }

        public string Formula { get; set; }

        public bool ShowTargetGoal { get; set; }
    }
}
