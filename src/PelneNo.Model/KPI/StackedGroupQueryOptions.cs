/*
 * Options for a grouped query split by a second stacking element, for one customer, period and
 * time zone.
 */
using PelneNo.Model.DateAndTime;
using PelneNo.Model.KPI.Filter;
using PelneNo.Model.Security;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class StackedGroupQueryOptions
    {
        private string timeZone;
        public int CustomerId { get; set; }

        public string TimeZone { get { return timeZone;  }
            set
            {
                // A flagged zone is dropped and the previous value kept.
                if (SqlInjection.CheckForSQLInjection(value)) return;
                timeZone = value;
            }
        }
        public FilterElement GroupingElement { get; set; }

        public List<FilterElement> Filters { get; set; }

        public FilterElement StackingElement { get; set; }

        public TimePeriod TimePeriod { get; set; }
        /// <summary>
        /// Converted from the current TimeZone on every read, so it follows later changes. Filters
        /// stays null until assigned.
        /// </summary>
        public string WindowsTimeZone => TimezoneConverter.GetWindowsTimeZone(TimeZone);
    }
}
