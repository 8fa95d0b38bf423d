/*
 * A query row with a nullable due date and status-implemented date.
 */
using System;

namespace PelneNo.Model.Deviations.Query
{
    public class DeviationTableValue
    {
        public DateTime? DueDate { get; set; }
        public DateTime? StatusImplementedDate { get; set; }
    }
}
