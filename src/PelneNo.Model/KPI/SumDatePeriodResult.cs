/*
 * Holds the Total and Accumulated lists of dated results plus per-element period results. All
 * three lists start empty, so callers can append directly.
 */
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class SumDatePeriodResult
    {
        public SumDatePeriodResult()
        {
            Total = new List<DateGroupResult>();
            Accumulated = new List<DateGroupResult>();
            Results = new List<DatePeriodGroupResult>();
        }
        public List<DateGroupResult> Total { get; set; }
        public List<DateGroupResult> Accumulated { get; set; }
        public List<DatePeriodGroupResult> Results { get; set; }
    }
}
