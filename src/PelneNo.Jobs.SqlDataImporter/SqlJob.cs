/*
 * Quartz job, exported for MEF discovery as IPelneNoJob. It reads its job, logger factory and
 * service from the job data map, loads the SQL configuration and runs the job's parts one after
 * another, each as a SqlJobPart. Progress and failures go both to the local logger and to a
 * backend job logger.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Jobs.SqlDataImporter.JobParts;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Quartz;
using System;
using System.ComponentModel.Composition;
using System.Threading.Tasks;

namespace PelneNo.Jobs.SqlDataImporter
{
    [Export(typeof(IPelneNoJob))]
    public class SqlJob : IPelneNoJob
    {
        private ILogger logger;
        private ILoggerFactory loggerFactory;

        public Job JobDetails { get; set; }
        public IPelneNoService PelneNoService { get; set; }

        private JobLogger _jobLogger;
        public async Task Execute(IJobExecutionContext context)
        {
            // Expects the keys "job", "loggerFactory" and "service" to hold objects of these
            // types; these lines run before the backend job logger exists.
            JobDetails = (Job)context.JobDetail.JobDataMap["job"];
            loggerFactory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
            logger = loggerFactory.CreateLogger("SqlJob");
            logger.LogInformation("SqlJob execute");
            PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];
            var PublicApiV1 = PelneNoService.ApiClient.Version1;
            var PublicApiInternal = PelneNoService.ApiInternalClient.Internal;
            //Resolving the parameters for the work:

            var sqlConfig = PelneNoConfigurationBuilder.GetSqlConfig();


            logger.LogInformation($"Sql connection strings count = {sqlConfig.ConnectionStrings.Count}");


            //Logging to backend as well
            _jobLogger = new JobLogger(PublicApiInternal.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);
            // Marked started before the connection-string check, so a configuration with none
            // still shows as a failed run.
            await _jobLogger.Started(); //Set it running in backend

            if (sqlConfig.ConnectionStrings.Count == 0)
            {
                await _jobLogger.Error("No connection strings found!");
                await _jobLogger.Failed();
                return;
            }

            try
            {
                // Job parts are fetched from the internal API on each run.
                var jobParts = (await PublicApiInternal.Connectors.GetJob(JobDetails.Id)).JobParts;
                foreach (var jobPart in jobParts)
                {
                    logger.LogInformation("Run jobPart: " + jobPart.Name);
                    await _jobLogger.Information("Run jobPart: " + jobPart.Name);
                    var sqlJobPart = new SqlJobPart(sqlConfig, logger, _jobLogger, PublicApiV1, PublicApiInternal, jobPart);
                    // SqlJobPart.Execute catches its own exceptions, so a failing part is marked
                    // failed by itself and the loop moves on. The job as a whole is still marked
                    // finished.
                    await sqlJobPart.Execute();
                    await _jobLogger.Information("Complated jobPart: " + jobPart.Name);
                }
                await _jobLogger.Finished();
            }
            catch (Exception ex)
            {
                // Only errors outside the parts, such as fetching the job or writing to the job
                // logger, reach here and mark the whole job failed.
                logger.LogError(ex.Message);
                var message = "Sql data job was halted, see error log";
                await _jobLogger.Error(message, ex);
                await _jobLogger.Failed();
            }
        }
    }




}
