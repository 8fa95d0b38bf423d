/*
 * An application user's string id and full name.
 */
namespace PelneNo.Model.Users
{
    public class ApplicationUser
    {
        public string Id { get; set; }
        public string FullName { get; set; }
    }
}
