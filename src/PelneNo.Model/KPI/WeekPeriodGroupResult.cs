/*
 * Groups week results under one element.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.KPI
{
    public class WeekPeriodGroupResult
    {
        public WeekPeriodGroupResult()
        {
            Results = new List<WeekGroupResult>();
        }
        public string Element { get; set; }

        /// <summary>
        /// Summed on each read. Nulls are skipped, and an empty or all-null list gives 0. For
        /// example, 1, null and 6 give 7.
        /// </summary>
        public double? TotalForPeriod => Results.Sum(r => r.Value);

        public List<WeekGroupResult> Results { get; set; }
    }
}
