/*
 * Bundles data source targets with one set of time-period grouping options. Both stay null until
 * assigned.
 */
using PelneNo.Model.KPI.Filter;
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class GroupedQueryOptions
    {
        public List<DataSourceTarget> Targets { get; set; }
        public TimePeriodGroupQueryOptions TimePeriodGroupQueryOptions { get; set; }
    }
}
