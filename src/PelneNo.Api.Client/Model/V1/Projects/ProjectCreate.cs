/*
 * The body that CreateProject posts; StartDate and EndDate are nullable, so a project can be
 * created without either.
 */
namespace PelneNo.Api.Model.V1.Projects
{
    public class ProjectCreate
    {
        public string Status { get; set; }
        public string ExternalId { get; set; }
        public string ProjectNumber { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string OwnerEmail { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
