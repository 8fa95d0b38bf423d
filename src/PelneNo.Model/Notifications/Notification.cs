/*
 * Represents a notification to one receiver about an activity log item, with performer, action,
 * title, status, seen time and channel flags. The parameterless constructor stamps the current UTC
 * time and enables only the web channel. The log-item constructor builds on it, and the setter
 * methods fill in user names and a length-limited title.
 */
using PelneNo.Model.Users;
using System;

namespace PelneNo.Model.Notifications
{
    public class Notification
    {

        public Notification()
        {
            NotificationTime = DateTime.UtcNow;
            Web = true;
            Mobile = false;
            Email = false;
        }

        /// <summary>
        /// Action is the log item's action, with type appended when type is not null or empty;
        /// action "X" with type "Y" gives "XY".
        /// </summary>
        public Notification(ActivityLogItem logItem, string type = null) : this()
        {
            ActivityLogItemId = logItem.Id;
            if (string.IsNullOrEmpty(type))
            {
                Action = logItem.Action;
            }
            else
            {
                Action = logItem.Action + type;
            }

            CustomerId = logItem.CustomerId;
        }

        public int Id { get; set; }
        public int Status { get; set; }
        public int CustomerId { get; set; }
        public int ActivityLogItemId { get; set; }

        public DateTime NotificationTime { get; set; }

        public DateTime? SeenTime { get; set; }

        public string Action { get; set; }
        public string ActionTitle { get; set; }


        public string RecieverUserId { get; set; }
        public string RecieverUser { get; set; }


        public string PerformerUserId { get; set; }
        public string PerformerUser { get; set; }



        public bool Mobile { get; set; }
        public bool Email { get; set; }
        public bool Web { get; set; }


        /// <summary>
        /// A null, empty or whitespace title leaves ActionTitle unchanged. Longer titles are cut to
        /// 255 characters, so a 300-character title keeps its first 255.
        /// </summary>
        public void SetActionTitle(string title)
        {
            if (!string.IsNullOrWhiteSpace(title))
            {
                if (title.Length > 255)
                {
                    this.ActionTitle = title.Substring(0, 255);
                }
                else
                {
                    this.ActionTitle = title;
                }
            }
        }

        /// <summary>
        /// Both overloads copy the id and full name, one from a User and one from an
        /// ApplicationUser.
        /// </summary>
        public void SetRecieverUser(User user)
        {
            RecieverUserId = user.Id;
            RecieverUser = user.FullName;
        }

        public void SetRecieverUser(ApplicationUser user)
        {
            RecieverUserId = user.Id;
            RecieverUser = user.FullName;
        }

        public void SetPerformerUser(User user)
        {
            PerformerUserId = user.Id;
            PerformerUser = user.FullName;
        }
    }
}
