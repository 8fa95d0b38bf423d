/*
 * Month-based counterpart of the dated sum result: Total, Accumulated and per-element lists, all
 * created empty.
 */
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class SumPeriodResult
    {
        public SumPeriodResult()
        {
            Total = new List<GroupResult>();
            Accumulated = new List<GroupResult>();
            Results = new List<TimePeriodGroupResult>();
        }
        public List<GroupResult> Total { get; set; }
        public List<GroupResult> Accumulated { get; set; }
        public List<TimePeriodGroupResult> Results { get; set; }
    }
}
