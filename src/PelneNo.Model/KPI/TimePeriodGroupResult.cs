/*
 * Groups month results under one element.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.KPI
{
    public class TimePeriodGroupResult
    {
        public TimePeriodGroupResult()
        {
            Results = new List<GroupResult>();
        }
        public string Element { get; set; }

        /// <summary>
        /// Summed on each read. Nulls are skipped, and an empty list gives 0. For example, 4, null
        /// and 1 give 5.
        /// </summary>
        public double? TotalForPeriod => Results.Sum(r => r.Value);

        public List<GroupResult> Results { get; set; }
    }
}
