/*
 * Logs a sent reply under Activity "MessageReplies" rather than "Messages", so reply entries are
 * grouped apart from the other message events.
 */
using PelneNo.Model.Messaging;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class MessageReplySent : DigiEvent<Message>
    {
        public MessageReplySent(Message payLoad)
         : base("MessageReplies", payLoad)
            {
            }


        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "MessageReplySent";
            activityItem.Title = "Sent reply to a message";

            return activityItem;
        }
    }
}
