/*
 * Runs the connector's lifecycle over a SignalR hub connection held by the service. Start attaches
 * the hub's start, stop and execute-job handlers and its connection-event logging, then calls
 * Initialize. Initialize loads a scheduler plugin through ScheduleRetriever and checks that the
 * service returns at least one job. It then either runs the configured jobs once or sets the
 * recurring schedule, and reports the start to analytics. The schedule field is shared: Initialize
 * sets it, and the hub handlers, Teardown and ExecuteJobOnce read it. Teardown and Shutdown
 * therefore rely on Initialize having succeeded first.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.DataService;
using PelneNo.Connector.Common.Interfaces;
using System;
using System.Reflection;
using System.Threading.Tasks;
using Quartz;
using Quartz.Impl;
using Microsoft.ApplicationInsights.DataContracts;
using PelneNo.Model.Jobs;

namespace PelneNo.Connector.Initializer;

public class InitializeConnector
{
    private readonly ILoggerFactory loggerFactory;
    /// <summary>
    /// Static, so every instance writes to and logs through the same logger.
    /// </summary>
    private static ILogger logger;
    private string connectorId;
    private PelneNoConfig _settings;
    private ISchedule schedule;
    private IPelneNoService service;
    /// <summary>
    /// Takes the concrete PelneNoService but keeps it only through the IPelneNoService interface.
    /// </summary>
    public InitializeConnector(ILoggerFactory loggerFactory, IOptions<PelneNoConfig> options, PelneNoService pelneNoService)
    {
        this.loggerFactory = loggerFactory;
        logger = loggerFactory.CreateLogger<InitializeConnector>();
        _settings = options.Value;
        connectorId = _settings.ConnectorId;
        service = pelneNoService;
    }

    public async Task Start()
    {
        SetupConnectorHub();
        service.SystemHubConnection.Reconnecting += error =>
        {
            logger.LogDebug("SignalR hub Reconnecting.");
            return Task.CompletedTask;
        };
        service.SystemHubConnection.Reconnected += error =>
        {
            logger.LogDebug("SignalR Reconnected.");
            return Task.CompletedTask;
        };
        // A closed connection is only logged here; nothing in these handlers restarts it.
        service.SystemHubConnection.Closed += error =>
        {
            logger.LogError($"SignalR Disconnected: {error}");
            return Task.CompletedTask;
        };
        await Initialize();
    }

    private async Task Reconnect()
    {
        // Tries to connect, logs and swallows any failure, then waits 60 seconds before checking
        // the state again, even after a successful attempt.
        while (service.SystemHubConnection.State != HubConnectionState.Connected)
        {
            logger.LogWarning("Reconnecting to SignalR");
            try
            {
                await service.ConnectToSignalR();
            }
            catch (Exception)
            {
                logger.LogWarning("Failed to reconnect");
            }
            System.Threading.Thread.Sleep(60000);
        }
    }

    private void SetupConnectorHub()
    {
        service.SystemHubConnection.On<string>("StartConnector", async (connectorIdFromServer) =>
        {
            // Server messages carry a connector id, and this connector acts only on its own id,
            // compared without regard to case.
            if (connectorIdFromServer.ToLower() == connectorId.ToLower())
            {
                // Re-initializes only a scheduler that was loaded before and has since been shut
                // down. If Initialize never set schedule, the message is ignored.
                if (schedule?.Schedule != null)
                {                    
                    if (schedule.Schedule.IsShutdown)
                    {
                        await Initialize();
                    }
                }
            }
        });

        service.SystemHubConnection.On<string>("StopConnector", async (connectorIdFromServer) =>
        {
            if (connectorIdFromServer.ToLower() == connectorId.ToLower())
            {
                // Tears down only a scheduler that is still running, so a repeated stop message
                // does not cancel it twice.
                if (schedule?.Schedule != null)
                    if (!schedule.Schedule.IsShutdown)
                        await Teardown();
            }
        });

        service.SystemHubConnection.On<Job>("ExecuteJob", async (jobFromServer) =>
        {
            // Ignored until a scheduler has been loaded; the job's ConnectorId is turned into a
            // string before the case-insensitive match.
            if (schedule != null && jobFromServer.ConnectorId.ToString().ToLower() == connectorId.ToLower())
            {
                await ExecuteJobOnce(jobFromServer);
            }
        });
    }

    private async Task Initialize()
    {
        try
        {
            logger.LogInformation("Starting ConnectorScheduler");
            logger.LogDebug("Retrieving Scheduler");
            // Any retrying happens inside GetScheduler. A null result becomes an
            // ApplicationException, which the outer catch logs and rethrows.
            schedule = await new ScheduleRetriever(loggerFactory).GetScheduler()
                ?? throw new ApplicationException("No scheduler assembly found");
            logger.LogDebug($"GOT scheduler, now set log");
            schedule.SetLogger(loggerFactory);
            logger.LogDebug($"log set, now try get job count");

            // how many plugins are we expecting
            var pluginsCount = schedule.GetJobsPluginsCount();
            logger.LogDebug($"Jobs plugins count={pluginsCount}");

            // how many jobs are there
            var jobsCount = 0;
            try
            {
                var jobs = await service.GetJobs();
                // A null or empty job list counts as failure. The inner catch logs it and
                // rethrows, and the outer catch logs again before rethrowing to the caller.
                if (jobs == null || jobs.Count == 0)
                {
                    throw new ApplicationException("Missing jobs - check access or Connector CustomerId");
                }
                jobsCount = jobs!.Count;

            }
            catch (Exception )
            {
                logger.LogError($"Could not get jobs - check access or check Connector CustomerId");
                throw;
            }

            
            logger.LogDebug($"Jobs count={jobsCount}");


            MetricTelemetry jobsCountMetric = new MetricTelemetry();
            jobsCountMetric.Name = "JobsCount";
            jobsCountMetric.Sum = jobsCount;

            // When configuration lists jobs, each runs once in list order and no recurring
            // schedule is set. Otherwise the service's jobs are scheduled.
            if ( _settings.Jobs != null && _settings.Jobs.Count > 0)
            {
                logger.LogDebug($"Test executing jobs once in debug mode, count ${_settings.Jobs.Count}");

                foreach (Model.Jobs.Job job in _settings.Jobs)
                {
                    // execute only once
                    await schedule.ExecuteJobOnce(service, loggerFactory!, job);
                }

            }
            else
            {
                await schedule.SetJobSchedule(service);
            }
            
            logger.LogDebug("Job Schedule set, now connect system hub");

            // connect the system hub
            await service.ApiInternalClient.Internal.Analytics.SendConnectorStarted(connectorId, service.SystemHubConnection.ConnectionId);
            
            logger.LogDebug("system hub connected");
        }

        catch (Exception ex)
        {
            logger.LogError("Failed to get scheduler:");
            logger.LogError("message: " + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Cancels the schedule, then reports the stop; schedule must already have been set by
    /// Initialize.
    /// </summary>
    public async Task Teardown()
    {
        logger.LogDebug("Stopping scheduler");
        await schedule.CancelSchedule();
        await service.ApiInternalClient.Internal.Analytics.SendConnectorStopped(connectorId);
    }

    public async Task Shutdown()
    {
        await Teardown();
        // Sent only after Teardown has completed, and includes the hub connection id alongside the
        // connector id.
        await service.ApiInternalClient.Internal.Analytics.SendConnectorShutdown(connectorId, service.SystemHubConnection.ConnectionId);
    }
   

    private async Task ExecuteJobOnce(Job job)
    {
        logger.LogDebug("Executing job " + job.Name + " once..");
        await schedule.ExecuteJobOnce(service, loggerFactory!, job);
        // Reported only after the job returns; if the job throws, no executed event is sent.
        await service.ApiInternalClient.Internal.Analytics.SendJobExecuted(job);
    }
};
