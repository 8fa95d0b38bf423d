/*
 * A job run extended with its sub-runs in JobParts, which starts as an empty list in both
 * constructors.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using PelneNo.Model.Jobs;

namespace PelneNo.Model.Monitoring
{
    public class JobRunLog : JobRun
    {
        /// <summary>
        /// Copies Started, Finished, State, Result and RunId from the given run; any other
        /// inherited members keep their defaults.
        /// </summary>
        public JobRunLog(JobRun run)
        {
            JobParts = new List<JobRun>();
            this.Started = run.Started;
            this.Finished = run.Finished;
            this.State = run.State;
            this.Result = run.Result;
            this.RunId = run.RunId;
        }

        public JobRunLog()
        {
            JobParts = new List<JobRun>();
        }

        [Required]
        public List<JobRun> JobParts { get; set; }
    }
}
