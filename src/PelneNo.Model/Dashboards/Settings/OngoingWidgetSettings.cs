/*
 * Widget settings that add only a filter list to the base title and theme.
 */
using System.Collections.Generic;

using PelneNo.Model.KPI.Filter;

namespace PelneNo.Model.Dashboards.Settings
{
    public class OngoingWidgetSettings : WidgetSettingsBase
    {
        public List<FilterElement> Filters { get; set; }
    }

}
