/*
 * Logs an outgoing message under Activity "Messages".
 */
using PelneNo.Model.Extensions;
using PelneNo.Model.Messaging;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class MessageSent : DigiEvent<Message>
    {
        public MessageSent(Message payLoad)
         : base("Messages", payLoad)
        {
        }


        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "MessageSent";
            // The title shows the text after Left(200), and the JSON payload holds the full
            // Message. No ActivityId is set.
            activityItem.Title = "Sent message: " + PayLoad.Text.Left(200);

            return activityItem;
        }
    }
}
