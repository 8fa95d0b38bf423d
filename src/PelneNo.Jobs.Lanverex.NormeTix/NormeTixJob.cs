/*
 * Quartz job that copies projects and then recent hours from NormeTix into PelneNo. It takes the
 * job, the logger factory and the service from the job data map, reads keys from configuration,
 * connects, and creates missing projects. It then replaces the hour values of the last 30 days in
 * the job's data source. Projects are handled first and the project list is reloaded, so hours can
 * link to projects created in the same run. Any exception other than a failed single project
 * create is logged and marks the job failed.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Api.Model.V1.Projects;
using PelneNo.Api.Model.V1.Users;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Jobs.Lanverex.NormeTix.Handlers;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Quartz;
using System.ComponentModel.Composition;

namespace PelneNo.Jobs.Lanverex.NormeTix
{
    [Export(typeof(IPelneNoJob))]
    public class NormeTixJob : IPelneNoJob
    {
        private ILogger logger;
        private ILoggerFactory loggerFactory;
        private JobLogger _jobLogger;
        public Job JobDetails { get; set; }
        public IPelneNoService PelneNoService { get; set; }
        /// <summary>
        /// The data map must hold "job", "loggerFactory" and "service" entries of the cast types.
        /// Exceptions raised before the try block are not caught here, so the job logger then
        /// records neither Started nor Failed.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            JobDetails = (Job)context.JobDetail.JobDataMap["job"];
            loggerFactory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
            logger = loggerFactory.CreateLogger("NormeTixJob");
            logger.LogInformation("NormeTixJob execute");
            IConfigurationRoot config = PelneNoConfigurationBuilder.GetConfig();
            string appKey = config.GetValue<string>("NormeTix:applicationKey");
            string clientKey = config.GetValue<string>("NormeTix:clientKey");
            string debugEndPointUrl = config.GetValue<string>("NormeTix:debugEndPointUrl");

            PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];
            PublicApiVersion1 PublicApiV1 = PelneNoService.ApiClient.Version1;
            PelneNo.Api.Client.Internal.ApiInternal ApiV1Internal = PelneNoService.ApiInternalClient.Internal;
            _jobLogger = new JobLogger(ApiV1Internal.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);
            try
            {
                await _jobLogger.Started();

                // A missing or empty debugEndPointUrl selects the production endpoint.
                var service = new NormeTixService(applicationKey: appKey, clientKey: clientKey, debugEndPointUrl: debugEndPointUrl);
                await service.Connect();
                await _jobLogger.Information("Service connected");

                var normeTixProjects = service.GetProjects();
                List<Api.Model.V1.Projects.Project> pelneNoProjects = await PublicApiV1.Projects.ListProjects();

                List<User> users = await PublicApiV1.Users.GetAll();
                var employees = service.GetEmployees();

                var projectHandler = new ProjectHandler(normeTixProjects, pelneNoProjects, employees, users);
                var result = projectHandler.GetSyncList();

                // Each create is tried on its own, so one failure is logged and the rest continue.
                // The count logged below is the number attempted, not the number created.
                foreach (ProjectCreate project in result.ProjectsToAdd)
                {
                    try
                    {
                        await PublicApiV1.Projects.CreateProject(project);
                    }
                    catch (Exception ex)
                    {
                        await _jobLogger.Error($"ProjectNumber {project.ProjectNumber} could not be written to PelneNo ({ex.Message})");
                    }
                }

                if (result.ProjectsToAdd.Count == 0)
                {
                    await _jobLogger.Warning("Zero projects to be copied");
                } else
                {
                    await _jobLogger.Success($"Copied {result.ProjectsToAdd.Count} projects");
                }

                //Hours
                int dataSourceId = JobDetails.DataSourceId.Value;
                // The same window is used for reading transactions and existing values, so
                // deletions and additions cover the same days. For example, a run on the 31st of a
                // month covers the 1st through the 31st. DataSourceId must have a value; otherwise
                // Value throws and the catch marks the job failed.
                DateTime dateFrom = DateTime.Today.AddDays(-30);
                DateTime dateTo = DateTime.Today;
                var timeTransactions = service.GetHours(dateFrom, dateTo);
                var dataValues = await PublicApiV1.DataValues.GetAllValues(dataSourceId, dateFrom, dateTo, filter: null, pageSize: 1000);
                var pelneNoHours = dataValues.Values;

                //Reload projects list after potentially creating new projects
                pelneNoProjects = await PublicApiV1.Projects.ListProjects();
                // Uses the reloaded project list, so transactions for projects created earlier in
                // this run get a ProjectId.
                HourHandler hourHandler = new HourHandler(dataSourceId, pelneNoHours, timeTransactions, pelneNoProjects, employees, users);
                HoursSyncList syncList = hourHandler.GetSyncList();
                await _jobLogger.Information($"Deleting existing hours to be replaced count: {syncList.ValuesToDelete.Count}");
                // Deletion runs before writing. If the write then fails, the deleted values are
                // not restored, and the catch marks the job failed.
                await PublicApiV1.DataValues.DeleteValues(dataSourceId, syncList.ValuesToDelete.Select(v => v.Id).ToList());
                await PublicApiV1.DataValues.WriteDataValues(dataSourceId, syncList.ValuesToAdd);
                await _jobLogger.Success($"Copied {syncList.ValuesToAdd.Count} hour lines");

                await _jobLogger.Finished();
            }
            catch (Exception e)
            {
                await _jobLogger.Error("Something went bad with NormeTixJob", e);
                await _jobLogger.Failed();
            }
        }
    }
}
