/*
 * One job run: its Guid id, start time and state, plus a finish time and result that may be null.
 */
using System;

namespace PelneNo.Model.Monitoring
{
    public class JobRun
    {
        public Guid RunId { get; set; }
        public DateTime Started { get; set; }
        public DateTime? Finished { get; set; }
        public JobRunState State { get; set; }
        public JobRunResult? Result { get; set; }
    }
}
