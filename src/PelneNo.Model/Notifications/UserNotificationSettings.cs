/*
 * Answers notification preference questions from a user's settings, matching keys without regard
 * to case.
 */
using System.Collections.Generic;

using PelneNo.Model.Users;
using System.Linq;

namespace PelneNo.Model.Notifications
{
    public class UserNotificationSettings
    {
        private readonly List<UserNotification> settings;

        public UserNotificationSettings(List<UserNotification> settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Returns false if any setting has the key "ALL" in any case; otherwise it returns true,
        /// including for an empty list.
        /// </summary>
        public bool WantsNotifications()
        {
            return !settings.Any(setting => setting.Key.ToUpper() == "ALL");
        }

        /// <summary>
        /// The first setting with a matching key decides. An event without a setting defaults to
        /// sending mail; otherwise NotEmail turns mail off.
        /// </summary>
        public bool NotifyByMail(string eventName)
        {
            var eventSetting = settings.FirstOrDefault(setting => setting.Key.ToUpper() == eventName.ToUpper());

            if (eventSetting == null) // Not in list of options
            {
                return true;
            }

            return !eventSetting.NotEmail;

        }


        /// <summary>
        /// Uses the same lookup as NotifyByMail, but NotMobile decides.
        /// </summary>
        public bool NotifyByPush(string eventName)
        {
            var eventSetting = settings.FirstOrDefault(setting => setting.Key.ToUpper() == eventName.ToUpper());

            if (eventSetting == null)
            {
                return true; // Not in list of options
            }

            return !eventSetting.NotMobile;


        }

    }
}
