/*
 * Carries an email and password pair for an admin user.
 */
namespace PelneNo.Model.Admin
{
    public class AdminUser
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
