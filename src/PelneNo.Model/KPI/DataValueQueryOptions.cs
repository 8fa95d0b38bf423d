/*
 * Carries a customer, time period, filter list and formula text for a data value query. Filters
 * starts empty, so callers can add to it without a null check.
 */
using PelneNo.Model.KPI.Filter;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class DataValueQueryOptions
    {
        public int CustomerId { get; set; }
        public TimePeriod TimePeriod { get; set; }
        public IList<FilterElement> Filters { get; set; }
        public string Formula { get; set; }

        public DataValueQueryOptions()
        {
            Filters = new List<FilterElement>();
        }
    }
}
