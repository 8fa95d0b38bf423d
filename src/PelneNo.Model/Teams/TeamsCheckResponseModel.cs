/*
 * Response for a Teams access check, holding the user principal name, access result, customer name
 * and message.
 */
namespace PelneNo.Model.Teams
{
    public class TeamsCheckResponseModel
    {
        public string UserPrincipalName { get; set; }
        public TeamsAccess Access { get; set; }
        public string CustomerName { get; set; }
        public string Message { get; set; }
    }
}
