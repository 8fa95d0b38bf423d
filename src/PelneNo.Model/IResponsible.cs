/*
 * Lets code read or assign the responsible user's id, name and display name uniformly.
 */
namespace PelneNo.Model
{
    public interface IResponsible
    {
        string ResponsibleUserId { get; set; }
        string ResponsibleUser { get; set; }
        string ResponsibleDisplayName { get; set; }
    }
}
