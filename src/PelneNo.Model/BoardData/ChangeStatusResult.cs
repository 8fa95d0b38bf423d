/*
 * Result of a status change: the ids of the tasks it touched, plus an improvement status.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
    public class ChangeStatusResult
    {
        public IList<int> AffectedTaskIds { get; set; }
        public ImprovementStatus Improvement { get; set; }
    }
}
