/*
 * Groups dated results under one element.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.KPI
{
    public class DatePeriodGroupResult
    {
        public DatePeriodGroupResult()
        {
            Results = new List<DateGroupResult>();
        }
        public string Element { get; set; }

        /// <summary>
        /// Summed on each read. Nulls are skipped, and an empty or all-null list gives 0, not null.
        /// For example, 2, null and 3 give 5.
        /// </summary>
        public double? TotalForPeriod => Results.Sum(r => r.Value);

        public List<DateGroupResult> Results { get; set; }
    }
}
