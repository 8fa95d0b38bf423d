/*
 * Gives a typed shape to a dashboard's theme name and its background, which has an image url and
 * an opacity.
 */
using Newtonsoft.Json;

namespace PelneNo.Model.Dashboards
{
    public class DashboardSimpleSettings
    {
        public string Theme { get; set; }

        public DashboardBackgroundSimpleSettings Background { get; set; }
    }

    public class DashboardBackgroundSimpleSettings
    {
        public string Url { get; set; }

        /// <summary>
        /// A float whose range is not checked here.
        /// </summary>
        public float Opacity { get; set; }
    }
}
