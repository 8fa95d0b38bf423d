/*
 * Pairs a deviation id with its old and new incident dates, either of which may be null.
 */
using System;

namespace PelneNo.Model.Deviations
{
    public class DeviationIncidentDate
    {
        public int DeviationId { get; set; }
        public DateTime? OldIncidentDate { get; set; }
        public DateTime? NewIncidentDate { get; set; }
    }
}
