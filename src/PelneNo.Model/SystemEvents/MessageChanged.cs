/*
 * Logs an edit of a message under Activity "Messages".
 */
using PelneNo.Model.Extensions;
using PelneNo.Model.Messaging;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class MessageChanged : DigiEvent<Message>
    {
        public MessageChanged(Message payLoad)
         : base("Messages", payLoad)
        {
        }


        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "MessageChanged";
            // The title receives the text after Left(200), while the complete message remains in
            // the JSON payload.
            activityItem.Title = "Message updated: " + PayLoad.Text.Left(200);

            return activityItem;
        }
    }
}
