/*
 * Settings for a chart with several series. It has a shared time period and grouping, toggles for
 * navigation and the range selector, optional lower and upper Y limits, and the list of series.
 */
using System.Collections.Generic;

using PelneNo.Model.KPI.Filter;

namespace PelneNo.Model.Dashboards.Settings
{
    public class MultiChartSettings : WidgetSettingsBase
    {
        public TimePeriodSettings TimePeriod { get; set; }
        public string SelectedGrouping { get; set; }
        public bool ShowNavigation { get; set; }
        public bool ShowRangeSelector { get; set; }
        public double? MinY { get; set; }
        public double? MaxY { get; set; }
        public List<DataSeriesSettings> DataSeries { get; set; }
    }

    /// <summary>
    /// One series: a name, a Manual flag and optional Datavalue, accumulation and data type, axis,
    /// graph type, colour and width type strings, and its own data source and filters.
    /// </summary>
    public class DataSeriesSettings
    {
        public string Name { get; set; }
        public bool Manual { get; set; }
        public double? Datavalue { get; set; }
        public bool Accumulated { get; set; }
        public string DataType { get; set; }
        public string Axis { get; set; }
        public string Graphtype { get; set; }
        public string Graphcolor { get; set; }
        public string widthType { get; set; }
        public DataSourceSettings Datasource { get; set; }
        public List<FilterElement> Filters { get; set; }
    }
}
