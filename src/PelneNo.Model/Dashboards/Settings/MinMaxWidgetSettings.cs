/*
 * Single-source widget settings with an optional Min and Max bound; null leaves a bound unset.
 */
namespace PelneNo.Model.Dashboards.Settings
{
    public class MinMaxWidgetSettings : SingleDatasourceWidgetSettings
    {
        public double? Min { get; set; }
        public double? Max { get; set; }
    }
}
