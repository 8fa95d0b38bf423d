/*
 * Holds the time, hub, connection id, user id and error message of a SignalR event. ToString
 * writes all five on one line.
 */
using System;

namespace PelneNo.Model.Messaging
{
    public class SignalREventGridEvent
    {
        public DateTime Timestamp { get; set; }
        public string HubName { get; set; }
        public string ConnectionId { get; set; }

        public string UserId { get; set; }

        public string ErrorMessage { get; set; }

        public override string ToString()
        {
            return $"Hub: {HubName}, T:{Timestamp}, ConnectionId:{ConnectionId}, User={UserId}, ErrorMsg: {ErrorMessage}";
        }
    }
}
