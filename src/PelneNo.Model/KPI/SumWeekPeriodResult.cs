/*
 * Week-based counterpart of the sum result: Total, Accumulated and per-element week lists, all
 * created empty.
 */
using System.Collections.Generic;

namespace PelneNo.Model.KPI
{
    public class SumWeekPeriodResult
    {
        public SumWeekPeriodResult()
        {
            Total = new List<WeekGroupResult>();
            Accumulated = new List<WeekGroupResult>();
            Results = new List<WeekPeriodGroupResult>();
        }
        public List<WeekGroupResult> Total { get; set; }
        public List<WeekGroupResult> Accumulated { get; set; }
        public List<WeekPeriodGroupResult> Results { get; set; }
    }
}
