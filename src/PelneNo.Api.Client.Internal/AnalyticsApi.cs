/*
 * Posts heartbeats, log entries and connector and job events to endpoints under /v0/analytics,
 * using the shared client from the base class. Each Log and Send method returns true on a success
 * status. On any other status it awaits HandleError(res) and then returns false. WriteHeartbeat
 * does not check the status and passes the response straight to DeserializePayload.
 */
using System.Net.Http;
using System.Threading.Tasks;
using PelneNo.Model.Messaging;
using PelneNo.Api.Model.Clients;
using PelneNo.Model.Jobs;
using PelneNo.Api.Model.Extensions;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client.Internal
{
    public class AnalyticsApi : ApiEndpointBase
    {
        public AnalyticsApi(HttpClient client, ILogger logger) : base(client, logger, "/v0/analytics")
        {
        }

        /// <summary>
        /// Guid.Parse throws FormatException for a connector id that is not a GUID, before any
        /// request is sent. TimeRunning is measured against UtcNow, so startTime must be UTC. For
        /// example, a start of 10:00 UTC read at 10:30 UTC gives 30 minutes, but a local start time
        /// shifts the span by the zone offset.
        /// </summary>
        public async Task<Heartbeat?> WriteHeartbeat(string connectorId, DateTime startTime)
        {
            var hb = new Heartbeat()
            {
                Id = Guid.Parse(connectorId),
                TimeRunning = DateTime.UtcNow - startTime,
            };

            var res = await Client.PostAsync(BasePath + "/heartbeat", hb.AsJson());

            return await DeserializePayload<Heartbeat>(res);
        }

        /// <summary>
        /// Every id is nullable, so a message can be posted with no job context. The exception is
        /// sent as its ToString text, and as an empty string when there is none.
        /// </summary>
        public async Task<bool> LogMessage(string message, Guid? connectorId, int? jobId, int? jobPartId, Guid? runId, LogMessageType type, Exception? ex = default)
        {
            var obj = new LogMessage
            {
                Timestamp = DateTime.UtcNow,
                Message = message,
                ConnectorId = connectorId,
                JobId = jobId,
                JobPartId = jobPartId,
                RunId = runId,
                Type = type,
                Exception = ex != null ? ex.ToString() : String.Empty,
            };
            var content = obj.AsJson();
            var res = await Client.PostAsync(BasePath + "/logMessage", content);
            if (res.IsSuccessStatusCode)
                return true;

            await HandleError(res);

            return false;
        }

        /// <summary>
        /// The whole Job object is sent as the JSON body.
        /// </summary>
        public async Task<bool> SendJobExecuted(Job job)
        {
            var content = job.AsJson();
            var res = await Client.PostAsync(BasePath + "/events/SendJobExecuted", content);
            if (res.IsSuccessStatusCode)
                return true;


            await HandleError(res);

            return false;
        }

        /// <summary>
        /// Here the connector id is sent as a string inside ConnectorEvent, while WriteHeartbeat
        /// parses it into a Guid.
        /// </summary>
        public async Task<bool> SendConnectorStarted(string connectorId, string signalRConnectionId)
        {
            var obj = new ConnectorEvent { Id = connectorId, SignalRConnectionId = signalRConnectionId };
            var content = obj.AsJson();
            var res = await Client.PostAsync(BasePath + "/events/SendConnectorStarted", content);
            if (res.IsSuccessStatusCode)
                return true;

            await HandleError(res);

            return false;
        }
        public async Task<bool> SendConnectorStopped(string connectorId)
        {
            // A stop event sends only the id, so SignalRConnectionId keeps its default value.
            var obj = new ConnectorEvent { Id = connectorId };
            var content = obj.AsJson();
            var res = await Client.PostAsync(BasePath + "/events/SendConnectorStopped", content);
            if (res.IsSuccessStatusCode)
                return true;

            await HandleError(res);

            return false;
        }

        public async Task<bool> SendConnectorShutdown(string connectorId, string signalRConnectionId)
        {
            var obj = new ConnectorEvent { Id = connectorId, SignalRConnectionId = signalRConnectionId };
            var content = obj.AsJson();
            var res = await Client.PostAsync(BasePath + "/events/SendConnectorShutdown", content);
            if (res.IsSuccessStatusCode)
                return true;

            await HandleError(res);

            return false;
        }

    }
}
