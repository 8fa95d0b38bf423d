/*
 * Year-based counterpart of the sum result: Total, Accumulated and per-element year lists, all
 * created empty.
 */
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class SumYearPeriodResult
    {
        public SumYearPeriodResult()
        {
            Total = new List<YearGroupResult>();
            Accumulated = new List<YearGroupResult>();
            Results = new List<YearPeriodGroupResult>();
        }
        public List<YearGroupResult> Total { get; set; }
        public List<YearGroupResult> Accumulated { get; set; }
        public List<YearPeriodGroupResult> Results { get; set; }
    }
}
