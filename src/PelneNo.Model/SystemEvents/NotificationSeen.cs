/*
 * Logs that a Notification was seen, with a fixed title and the notification id as ActivityId.
 * Unlike the archive event, it copies none of the notification's text into the entry.
 */
using PelneNo.Model;
using PelneNo.Model.Notifications;
using PelneNo.Model.Persons;

namespace PelneNo.Model.SystemEvents
{
    public class NotificationSeen : DigiEvent<Notification>
    {
        public NotificationSeen(Notification payLoad) : base("Notification", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "Notification seen";
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
