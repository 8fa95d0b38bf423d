/*
 * Quartz job that also carries its Job definition and the PelneNo service.
 */
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Model.Jobs;
using Quartz;

namespace PelneNo.Connector.Common
{
    public interface IPelneNoJob : IJob, IPelneNoWriter
    {
        public Job JobDetails { get; set; }
    }
}
