/*
 * An attribute with its own id and an optional project id.
 */
namespace PelneNo.Model.Projects
{
    public class ProjectAttribute
    {
        public int Id { get; set; }
        public int? ProjectId { get; set; }
    }
}
