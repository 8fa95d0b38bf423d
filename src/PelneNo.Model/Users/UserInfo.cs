/*
 * A user's id plus full, screen, user and display names, all strings.
 */
namespace PelneNo.Model.Users
{
    public class UserInfo
    {
        public string UserId { get; set; }
        public string FullName { get; set; }
        public string ScreenName { get; set; }
        public string UserName { get; set; }
        public string DisplayName { get; set; }
    }
}
