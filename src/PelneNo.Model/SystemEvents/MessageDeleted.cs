/*
 * Logs the deletion of a message. Unlike MessageChanged and MessageSent, the title appends the
 * whole Text without any Left call.
 */
using PelneNo.Model.Messaging;
using PelneNo.Model.SystemLogs;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class MessageDeleted : DigiEvent<Message>
    {
        public MessageDeleted(Message payLoad)
         : base("Messages", payLoad)
        {
        }


        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Action = "MessageDeleted";
            activityItem.Title = "Message deleted: " + PayLoad.Text;

            return activityItem;
        }
    }
}
