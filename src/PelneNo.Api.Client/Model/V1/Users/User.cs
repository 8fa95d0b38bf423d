/*
 * A user as UsersApi.GetAll returns it; its Id is a string, not a number.
 */
namespace PelneNo.Api.Model.V1.Users
{
    public class User
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
    }
}
