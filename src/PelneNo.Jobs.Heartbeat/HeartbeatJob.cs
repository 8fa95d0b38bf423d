/*
 * Records a connector heartbeat as a Quartz job exported through MEF. Each run reads a logger
 * factory, the service and a start time from the job's data map, writes a heartbeat through the
 * internal analytics client, and logs the returned id and running time.
 */
using PelneNo.Api.Client.Internal;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Threading.Tasks;

namespace PelneNo.Jobs.Heartbeats
{
    [Export(typeof(PelneNo.Connector.Common.IPelneNoJob))]
    public class HeartbeatJob : Quartz.IJob, IPelneNoJob, IPelneNoWriter
    {
        private readonly Stopwatch timer;
        /// <summary>
        /// Static, so all instances share it; each Execute replaces it with a logger built from
        /// that run's factory.
        /// </summary>
        private static Microsoft.Extensions.Logging.ILogger logger;

        public Job JobDetails { get; set; }
        public IPelneNoService PelneNoService { get; set; }
        public DateTime StartTime { get; set; }

        public HeartbeatJob()
        {
            timer = new Stopwatch();
            timer.Start();
        }

        async public Task Execute(Quartz.IJobExecutionContext context)
        {
            logger = ((Microsoft.Extensions.Logging.ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"]).CreateLogger(typeof(HeartbeatJob));
            logger.LogDebug("........HeartbeatJob execute........");

            PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];

            ApiInternal apiInternalEventClient = PelneNoService.ApiInternalClient.Internal;
            // The data map must hold a DateTime under this key, or the cast throws before any
            // heartbeat is written.
            StartTime = (DateTime)context.JobDetail.JobDataMap["startTime"];

            Heartbeat heartbeat = await apiInternalEventClient.Analytics.WriteHeartbeat(PelneNoService.ConnectorId, StartTime);

            logger.LogDebug($"Heartbeat: {heartbeat.Id} Time: {heartbeat.TimeRunning}");
        }
    }
}
