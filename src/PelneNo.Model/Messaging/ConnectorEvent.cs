/*
 * Pairs an id string with a SignalR connection id.
 */
namespace PelneNo.Model.Messaging
{
    public class ConnectorEvent
    {
        public string Id { get; set; }

        public string SignalRConnectionId { get; set; }
    }
}
