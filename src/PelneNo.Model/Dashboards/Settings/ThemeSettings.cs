/*
 * A widget theme with a background string and a fill colour string.
 */
namespace PelneNo.Model.Dashboards.Settings
{
    public class ThemeSettings
    {
        public string Background { get; set; }
        public string FillColor { get; set; }
    }
}
