/*
 * Options for a deviation query: a time-period column name, a period, filters and sort orders.
 * Both lists start empty.
 */
using PelneNo.Model.KPI.Filter;
using PelneNo.Model.Security;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class DeviationQueryOptions
    {
        private string timePeriodColumn;
        public string TimePeriodColumn { get { return timePeriodColumn;  }
            set
            {
                // A value that CheckForSQLInjection flags is dropped silently and the previous
                // column name stays. Filters and SortOrders get no such check.
                if (SqlInjection.CheckForSQLInjection(value)) return;
                timePeriodColumn = value;
            }
        }
        public TimePeriod TimePeriod { get; set; }
        public IList<FilterElement> Filters { get; set; }
        public IList<SortOrder> SortOrders { get; set; }

        public DeviationQueryOptions()
        {
            Filters = new List<FilterElement>();
            SortOrders = new List<SortOrder>();
        }
    }
}
