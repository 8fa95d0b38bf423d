/*
 * Sets up the connector's link to the PelneNo API from configuration: two API clients share one
 * client id, secret and mode, and a SignalR system hub connection is opened. The constructor
 * blocks until the hub has started, so a failed sign-in or hub start makes construction fail.
 * Tokens always come from ApiClient, both for the first sign-in and whenever the hub connects.
 * Jobs are fetched from the server, but a non-empty list in configuration takes their place.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelneNo.Api.Model.Auth;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.AspNetCore.Http.Connections;

namespace PelneNo.Connector.Common.DataService
{
    public class PelneNoService : IPelneNoService
    {
        private readonly ILogger _logger;
        private readonly PelneNoConfig _settings;

        public string ConnectorId { get; }

        public PelneNoApiClient ApiClient { get; }
        public PelneNoApiInternalClient ApiInternalClient { get; }
        public HubConnection SystemHubConnection { get; private set; } = null!;

        public PelneNoService(ILoggerFactory loggerFactory, IOptions<PelneNoConfig> options)
        {
            _logger = loggerFactory.CreateLogger("PelneNoConnector");

            _logger.LogInformation("Initialize PelneNo service");

            _settings = options.Value;
            ConnectorId = _settings.ConnectorId;

            // DebugMode wins over TestMode: both true gives Debug, only TestMode gives Test, and
            // both false gives Prod.
            var apiMode = _settings.DebugMode
                ? Api.Model.Clients.ApiMode.Debug
                : (_settings.TestMode ? Api.Model.Clients.ApiMode.Test : Api.Model.Clients.ApiMode.Prod);

            ApiClient = PelneNoApi.Create(_settings.ApiClientId, _settings.ApiSecret, apiMode, loggerFactory);
            ApiInternalClient = PelneNoInternalApi.Create(_settings.ApiClientId, _settings.ApiSecret, apiMode, loggerFactory);

            _logger.LogInformation("API Client initialized. Connect to SignalR");

            // Wait blocks the calling thread, and any failure reaches the caller wrapped in an
            // AggregateException.
            ConnectToSignalR().Wait();
        }

        public async Task<List<Job>> GetJobs()
        {
            _logger.LogInformation("Get jobs: start");

            // The server is always called, even when configured jobs will be returned instead.
            var downloadedJobs =  await ApiInternalClient.Internal.Connectors.GetJobs(ConnectorId);

            // A null or empty configured list falls back to the downloaded jobs; a non-empty one
            // fully replaces them.
            if (_settings.Jobs != null && _settings.Jobs.Any())
            {
                return _settings.Jobs;
            }

            return downloadedJobs;
        }

        public async Task ConnectToSignalR()
        {
            _logger.LogInformation("ConnectToSignalR");

            // Signs in before the hub connects; the hub asks for the current token on each (re)connect.
            await GetToken();

            // The hub address is built from the API client's base URL, so it points at the same
            // environment that apiMode selected.
            var signalRUrl = $"{ApiClient.Url}/hubs/system?source=connector";

            _logger.LogInformation($"ConnectToSignalR::signalRUrl={signalRUrl}");

            SystemHubConnection = new HubConnectionBuilder()
            .WithUrl(signalRUrl, options =>
            {
                options.AccessTokenProvider = async () => (await GetToken()).AccessToken;
            })
            .WithAutomaticReconnect(new SignalRRetryPolicy())
            .Build();

            // Automatic reconnect applies only after a connection has been made, so a failure here
            // is not retried.
            await SystemHubConnection.StartAsync();

            _logger.LogInformation("ConnectToSignalR: Connected");
        }
        public async Task<PelneNoToken> GetToken()
        {
            return await ApiClient.GetToken();
        }
    }
    /// <summary>
    /// Gives the same fixed delay whatever the retry count or elapsed time in retryContext.
    /// </summary>
    public class SignalRRetryPolicy : IRetryPolicy
    {
        public TimeSpan? NextRetryDelay(RetryContext retryContext)
        {
            // Retry forever, waiting 60 seconds between attempts.
            return TimeSpan.FromSeconds(60);
        }
    }
}
