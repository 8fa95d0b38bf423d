/*
 * Pairs a required customer id with a list of filter elements, which starts empty.
 */
using PelneNo.Model.KPI.Filter;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class FilterOptions
    {
        public int CustomerId { get; set; }
        public IList<FilterElement> FilterElements { get; set; }

        public FilterOptions(int customerId)
        {
            CustomerId = customerId;
            FilterElements = new List<FilterElement>();
        }
    }
}
