/*
 * Options for a time-grouped aggregate query: customer, time zone, grouping element, filters,
 * formula, interval and period. TimeZone, Formula and GroupByInterval drop any value that
 * CheckForSQLInjection flags and keep the previous one.
 */
using PelneNo.Model.DateAndTime;
using PelneNo.Model.KPI.Filter;
using PelneNo.Model.Security;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class TimePeriodGroupQueryOptions
    {
        private string timeZone;
        /// <summary>
        /// Starts empty, so SqlFormula gives SUM until a formula is set.
        /// </summary>
        private string formula = "";
        private string groupByInterval;
        public int CustomerId { get; set; }

        public string TimeZone { get { return timeZone;  }
            set
            {
                if (SqlInjection.CheckForSQLInjection(value)) return;
                timeZone = value;
            }
        }
        /// <summary>
        /// Recomputed from TimeZone on every read.
        /// </summary>
        public string WindowsTimeZone => TimezoneConverter.GetWindowsTimeZone(TimeZone);

        public FilterElement GroupingElement { get; set; }

        public List<FilterElement> Filters { get; set; }

        public string Formula { get { return formula;  }
            set
            {
                if (SqlInjection.CheckForSQLInjection(value)) return;
                formula = value;
            }
        }
        /// <summary>
        /// A blank formula gives SUM, and AVERAGE in any case gives AVG. Anything else is returned
        /// as is, so MAX stays MAX and max stays max.
        /// </summary>
        public string SqlFormula
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Formula))
                    return "SUM";
                if (Formula.ToUpper() == "AVERAGE")
                    return "AVG";

                return Formula;
            }
        }
        public string GroupByInterval { get { return groupByInterval;  }
            set
            {
                if (SqlInjection.CheckForSQLInjection(value)) return;
                groupByInterval = value;
            }
        }

        public TimePeriod TimePeriod { get; set; }
    }
}
