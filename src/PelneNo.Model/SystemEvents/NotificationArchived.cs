/*
 * Records that a Notification was archived, using the notification's own id as ActivityId. For
 * example, ActionTitle "Review" gives the title "Archived notification Review".
 */
using PelneNo.Model;
using PelneNo.Model.Notifications;

namespace PelneNo.Model.SystemEvents
{
    public class NotificationArchived : DigiEvent<Notification>
    {
        public NotificationArchived(Notification payLoad) : base("Notification", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var result = base.GetActivity();
            result.Title = "Archived notification " + PayLoad.ActionTitle;
            result.ActivityId = PayLoad.Id;
            return result;
        }

    }
}
