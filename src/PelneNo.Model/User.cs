/*
 * A user with an Id and a UserId, both strings, plus full and display names.
 */
namespace PelneNo.Model
{
    public class User
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string FullName { get; set; }
        public string DisplayName { get; set; }
    }
}
