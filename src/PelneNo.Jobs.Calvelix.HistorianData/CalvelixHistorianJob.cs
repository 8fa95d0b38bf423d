/*
 * Runs as a Quartz job that collects historian tag data for one connector job. The scheduler must
 * put "job", "loggerFactory" and "service" entries in the JobDataMap. From these it builds a
 * logger, API clients and a JobLogger that reports progress back through the analytics API. It
 * then reloads the job definition and runs each job part in turn as a HistorianTagDataJobPart. Any
 * exception stops the remaining parts and marks the run as failed.
 */
using System;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Connector.Common.JobConfig;
using PelneNo.Jobs.Calvelix.HistorianData.JobParts;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Quartz;

namespace PelneNo.Jobs.Calvelix.HistorianData;

/// <summary>
/// The MEF export lets the host discover this class as an IPelneNoJob.
/// </summary>
[Export(typeof(IPelneNoJob))]
public class CalvelixHistorianJob : IPelneNoJob
{
    public IPelneNoService PelneNoService { get; set; }

    private ILogger logger;
    private ILoggerFactory loggerFactory;
    private JobLogger _jobLogger;

    public async Task Execute(IJobExecutionContext context)
    {
        // These casts throw if the entry is missing or has another type, before any job logging
        // exists.
        JobDetails = (Job)context.JobDetail.JobDataMap["job"];

        loggerFactory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
        logger = loggerFactory
            .CreateLogger("SqlJob");

        logger.LogInformation("HistorianJob execute");

        PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];

        var PublicApiV1 = PelneNoService.ApiClient.Version1;
        var PublicApiInternal = PelneNoService.ApiInternalClient.Internal;

        // The JobLogger is created outside the try block, so failures up to this point are not
        // reported through it.
        _jobLogger = new JobLogger(PublicApiInternal.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);

        // Read default config from imported file (PelneNo.Connector.Common.dll.config)
        var histConfig = PelneNoConfigurationBuilder.GetHistorianConfig();

        try
        {
            await _jobLogger.Started();

            //load jobdetails fresh from our database, to get the latest step configurations
            JobDetails = await PublicApiInternal.Connectors.GetJob(JobDetails.Id);

            // An empty part list only gives a warning, and the run is still reported as finished.
            if (JobDetails.JobParts.Count == 0)
            {
                await _jobLogger.Warning("No partjobs found");
            }

            //partjobs
            foreach (var jobPart in JobDetails.JobParts)
            {
                await _jobLogger.Information("Run jobPart: " + jobPart.Name);

                // Historian Tag Data

                var tagDataJobPart = new HistorianTagDataJobPart(histConfig, logger, _jobLogger, PublicApiV1, jobPart);
                // Parts run one after another, and an exception in one skips all later parts.
                await tagDataJobPart.Execute();
            }

            await _jobLogger.Finished();
        }
        catch (Exception e)
        {
            logger.LogError(e.Message);
            var logMsg = "Historian data job was halted, see error log";

            // The error is recorded first and then the run is marked failed, so the failure record
            // follows the error detail.
            await _jobLogger.Error(logMsg, e);
            await _jobLogger.Failed();
        }
    }

    public Job JobDetails { get; set; } = new Job();
}
