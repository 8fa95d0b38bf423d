/*
 * Settings for a strategy map widget: an identification name and an optional asset id.
 */
namespace PelneNo.Model.Dashboards.Settings
{
    public class StrategyMapSettings : WidgetSettingsBase
    {
        public string IdentificationName { get; set; }

        public int? AssetId { get; set; }
    }
}
