/*
 * Logs that a user marked all notifications as read and names the user in the title. No ActivityId
 * is set, so it keeps its default.
 */
using PelneNo.Model.SystemLogs;
using PelneNo.Model.Users;

namespace PelneNo.Model.SystemEvents
{
    public class MarkedAllNotificationsAsRead : DigiEvent<UserInfo>
    {
        public MarkedAllNotificationsAsRead(UserInfo payLoad) : base("User", payLoad)
        {
        }

        public override ActivityLogItem GetActivity()
        {
            var activityItem = base.GetActivity();
            activityItem.Title = "Marked all as Read: " + PayLoad.FullName;

            return activityItem;
        }
    }
}
