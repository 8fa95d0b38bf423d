/*
 * Quartz job, exported through MEF as an IPelneNoJob, that imports Excel data for each part of a
 * stored job definition. Execute takes the job, logger factory and service from the JobDataMap,
 * then loads the job's parts from the internal API. It parses each part's JSON config and hands
 * "Tasks" parts to NewExcelToTasksJobPart, in order. A JobLogger records start, progress and the
 * final outcome. Any exception that reaches the outer catch stops the remaining parts and marks
 * the job failed.
 */
using System.ComponentModel.Composition;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.ExcelParse;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Jobs.ExcelImporter.Model;
using PelneNo.Jobs.ExcelImporter.JobParts;
using PelneNo.Model.Integration;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Quartz;

namespace PelneNo.Jobs.ExcelImporter
{
    [Export(typeof(IPelneNoJob))]
    public class ExcelJob : IPelneNoJob
    {
        private ILogger logger;
        private ILoggerFactory loggerFactory;
        private JobLogger _jobLogger;
        public Job JobDetails { get; set; }
        public IPelneNoService PelneNoService { get; set; }

        public async Task Execute(IJobExecutionContext context)
        {
            // These casts run before the try block, so a missing or wrongly typed map entry throws
            // straight to Quartz and is never reported through the job logger.
            JobDetails = (Job)context.JobDetail.JobDataMap["job"];
            loggerFactory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
            logger = loggerFactory.CreateLogger("ExcelJob");
            logger.LogInformation("ExcelJob execute");

            PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];

            var PublicApiV1 = PelneNoService.ApiClient.Version1;
            var PublicApiInternal = PelneNoService.ApiInternalClient.Internal;

            // The job logger must exist before Started and before any part runs, because each part
            // builds its own part logger from it.
            _jobLogger = new JobLogger(PublicApiInternal.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);

            await _jobLogger.Started();

            try
            {
                // The parts come from this API call, not from the JobDetails object in the data
                // map.
                var job = await PublicApiInternal.Connectors.GetJob(JobDetails.Id);

                foreach (var jobPart in job.JobParts)
                {

                    await _jobLogger.Information("Run jobPart: " + jobPart.Name);

                    var excelJobConfig = ParseConfig(jobPart.Config);

                    // Throwing here, rather than skipping the part, halts every later part, and
                    // the catch below marks the whole job failed.
                    if (excelJobConfig == null)
                    {
                        throw new ApplicationException("JobPart config is missing or invalid");
                    }

                    // The comparison is exact and case-sensitive; parts of any other type are only
                    // logged as started and completed.
                    if (jobPart.JobPartType == "Tasks")
                    { 
                        var newExcelToTasksJobPart = new NewExcelToTasksJobPart(logger, _jobLogger, PublicApiV1, jobPart, excelJobConfig);
                        await newExcelToTasksJobPart.Execute();
                    }

                    await _jobLogger.Information("Complated jobPart: " + jobPart.Name);
                }

                await _jobLogger.Finished();
            }
            catch (Exception exception)
            {
                logger.LogError(exception.Message);
                var message = $"ExcelJob was halted, see error log";
                await _jobLogger.Error(message, exception);
                await _jobLogger.Failed();
            }
        }

        /// <summary>
        /// Any deserialization exception is logged and turned into null, which Execute treats as a
        /// fatal config error.
        /// </summary>
        private ExcelJobConfig ParseConfig(string config)
        {
            try
            {
                return JsonConvert.DeserializeObject<ExcelJobConfig>(config);
            }
            catch (Exception)
            {
                logger.LogError("Failed to parse config settings");
                return null;
            }
        }

    }
}
