/*
 * Pairs an integer LastId with a run Guid.
 */
using System;

namespace PelneNo.Model.Monitoring
{
    public class LastRunIdResult
    {
        public int LastId { get; set; }
        public Guid RunId { get; set; }
    }
}
