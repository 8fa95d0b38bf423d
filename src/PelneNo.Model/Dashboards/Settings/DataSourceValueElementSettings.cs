/*
 * Holds the unit label for a data source's value element.
 */
using Newtonsoft.Json;

namespace PelneNo.Model.Dashboards.Settings
{
    public class DataSourceValueElementSettings
    {
        public string Unit { get; set; }
    }
}
