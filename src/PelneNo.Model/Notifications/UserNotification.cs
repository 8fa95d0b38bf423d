/*
 * A notification key with the NotEmail and NotMobile flags.
 */
namespace PelneNo.Model.Notifications
{
    public class UserNotification
    {
        public string Key { get; set; }
        public bool NotEmail { get; set; }
        public bool NotMobile { get; set; }
    }
}
