/*
 * The base for widget settings; it gives each one a title and a theme.
 */
namespace PelneNo.Model.Dashboards.Settings
{
    public class WidgetSettingsBase
    {
        public string Title { get; set; }
        public ThemeSettings Theme { get; set; }
    }
}
