/*
 * Contract for running connector jobs on a Quartz scheduler: configure logging, schedule jobs
 * through a PelneNo service, cancel them, run one job immediately, and report how many job plugins
 * exist.
 */
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Quartz;

namespace PelneNo.Connector.Common
{
    public interface ISchedule
    {
        public void SetLogger(ILoggerFactory factory);

        public Task SetJobSchedule(IPelneNoService service);

        public Task CancelSchedule();

        public Task ExecuteJobOnce(IPelneNoService service, ILoggerFactory factory, Job job);

        public IScheduler Schedule { get; set; }

        public int GetJobsPluginsCount();
    }
}
