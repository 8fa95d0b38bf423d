/*
 * Settings for a KPI letter widget, scoped by optional asset, area and project ids. Its label
 * settings add a list of value-to-label entries on top of single-source options.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Dashboards.Settings
{
    public class KPILetterSettings : WidgetSettingsBase
    {
        public string IdentificationName { get; set; }

        public int? AssetId { get; set; }
        public int? AreaId { get; set; }
        public int? ProjectId { get; set; }
        public string TypeSelected { get; set; }
        public LabelSettings Labelsettings { get; set; }
    }

    public class LabelSettings : SingleDatasourceWidgetSettings
    {
        public List<Valuelabel> Valuelabels { get; set; }
    }

    /// <summary>
    /// One entry: a nullable numeric value, the label text for it, and a show flag.
    /// </summary>
    public class Valuelabel
    {
        public int? Value { get; set; }
        public string Label { get; set; }
        public bool Show { get; set; }
    }
    
}
