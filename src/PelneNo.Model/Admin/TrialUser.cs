/*
 * Describes one user to create for a trial account: email, user name, first and last name, an
 * admin flag and a UseAD flag.
 */
namespace PelneNo.Model.Admin
{
    public class TrialUser
    {
        public string Email { get; set; }

        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public bool IsAdmin { get; set; }

        public bool UseAD { get; set; }
    }
}
