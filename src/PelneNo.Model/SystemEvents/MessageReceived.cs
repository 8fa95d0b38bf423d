/*
 * Logs a received message with a fixed title. The message content is kept only in the JSON
 * payload, and no ActivityId is set.
 */
using PelneNo.Model.Messaging;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class MessageReceived : DigiEvent<Message>
    {
        public MessageReceived(Message payLoad)
         : base("Messages", payLoad)
        {
        }


        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "MessageReceived";
            activityItem.Title = "Message Received";

            return activityItem;
        }
    }
}
