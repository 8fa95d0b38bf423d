/*
 * Holds plan and actual figures, with a note, for one KPI in one year and month, plus who last
 * changed them.
 */
using System;

namespace PelneNo.Model.KPI
{
    public class KPIMonthlyValue : IModifiedBy
    {
        public KPIMonthlyValue()
        {
            // Set in UTC only at construction. Code that records an edit must update this and the
            // user fields itself.
            LastModified = DateTime.UtcNow;
        }

        public int Id { get; set; }
        public int KPIId { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }

        public double? Plan { get; set; }

        public double? Actual { get; set; }

        public string Note { get; set; }

        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
    }
}
