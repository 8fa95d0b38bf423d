/*
 * Contract that PelneNoService implements: the two API clients, the system hub connection and the
 * connector id, plus loading jobs, getting an access token and connecting the hub.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal;
using PelneNo.Api.Model.Auth;
using PelneNo.Model.Jobs;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;

namespace PelneNo.Connector.Common.Interfaces
{
    public interface IPelneNoService
    {
        PelneNoApiClient ApiClient { get; }

        PelneNoApiInternalClient ApiInternalClient { get; }

        HubConnection SystemHubConnection { get; }

        string ConnectorId { get; }

        Task<List<Job>> GetJobs();

        Task<PelneNoToken> GetToken();

        Task ConnectToSignalR();
    }
}
