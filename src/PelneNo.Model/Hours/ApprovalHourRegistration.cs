/*
 * Carries the id of one hour registration.
 */
namespace PelneNo.Model.Hours
{
    public class ApprovalHourRegistration
    {
        public int Id { get; set; }
    }
}
