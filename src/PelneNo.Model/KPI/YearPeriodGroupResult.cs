/*
 * Groups year results under one element.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.KPI
{
    public class YearPeriodGroupResult
    {
        public YearPeriodGroupResult()
        {
            Results = new List<YearGroupResult>();
        }
        public string Element { get; set; }

        /// <summary>
        /// Summed on each read. Nulls are skipped, and an empty list gives 0. For example, 3, null
        /// and 3 give 6.
        /// </summary>
        public double? TotalForPeriod => Results.Sum(r => r.Value);

        public List<YearGroupResult> Results { get; set; }
    }
}
