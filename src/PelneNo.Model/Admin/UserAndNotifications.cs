/*
 * Declares a type that has no members to set or read.
 */
namespace PelneNo.Model.Admin
{
    public class UserAndNotifications
    {
    }
}
