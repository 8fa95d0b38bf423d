/*
 * Quartz job exported through MEF. Execute pulls the job, logger factory and service from the
 * JobDataMap, reloads the job definition through the internal API, and then handles each enabled
 * job part in turn. For each part it builds a DirectService from the shared config, connects it,
 * and runs ProducedPrShiftJobPart when the type matches. JobLogger records Started, then Finished,
 * or Error and Failed if any exception is raised inside the try block.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Jobs.Galrevo.Direct.JobParts;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Quartz;
using System.ComponentModel.Composition;

namespace PelneNo.Jobs.Galrevo.Direct
{
    [Export(typeof(IPelneNoJob))]
    public class GalrevoDirectJob : IPelneNoJob
    {
        private ILogger logger;
        private ILoggerFactory loggerFactory;
        private JobLogger _jobLogger;
        //Produced
        private IDirectService _directApi;

        public IPelneNoService PelneNoService { get; set; }

        public async Task Execute(IJobExecutionContext context)
        {
            // This copy is used only for its ids; the full definition is fetched again on the
            // GetJob line below.
            JobDetails = (Job)context.JobDetail.JobDataMap["job"];
            loggerFactory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
            logger = loggerFactory.CreateLogger("GalrevoDirectJob");
            logger.LogInformation("GalrevoDirectJob execute");
            PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];

            // The config is read once per run and shared by every job part.
            var directConfig = PelneNoConfigurationBuilder.GetGalrevoDirectConfig();
            PublicApiVersion1 PublicApiV1 = PelneNoService.ApiClient.Version1;

            var PublicApiInternal = PelneNoService.ApiInternalClient.Internal;

            // Created before the try so the catch can report through it; an exception thrown above
            // this point reaches Quartz without a Failed entry.
            _jobLogger = new JobLogger(PublicApiInternal.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);
            try
            {
                await _jobLogger.Started();

                JobDetails = await PublicApiInternal.Connectors.GetJob(JobDetails.Id);

                // An empty list only raises a warning; the loop then does nothing and the run
                // still ends with Finished.
                if (JobDetails.JobParts.Count == 0)
                {
                    await _jobLogger.Warning("No partjobs found");
                }
                var activeJobParts = JobDetails.JobParts.Where(p => p.Enabled);

                foreach (var jobPart in activeJobParts)
                {

                    var jobConfig = ProducedJobPartConfig.GetValidatedConfig(jobPart);
                    // The using declaration disposes the client at the end of each iteration, so
                    // each part gets its own HttpClient and token.
                    using var directService = new DirectService(directConfig, jobConfig, logger);
                    _directApi = directService;
                    await _directApi.Connect();

                    // Enabled parts of any other type are still connected and logged but do no
                    // work.
                    if (jobPart.JobPartType == "ProducedPrShiftJobPart")
                    {
                        var producedJob = new ProducedPrShiftJobPart(logger, _jobLogger, PublicApiV1, _directApi, jobPart, jobConfig);
                        await producedJob.Execute();
                    }

                    await _jobLogger.Information("Run jobPart: " + jobPart.Name);
                }
                await _jobLogger.Finished();
            }
            catch (Exception ex)
            {
                logger.LogError(ex.Message);
                string msg = "Direct data job was halted, see error log";
                await _jobLogger.Error(msg, ex);

                await _jobLogger.Failed();
            }
        }

        public Job JobDetails { get; set; } = new Job();
    }
}
