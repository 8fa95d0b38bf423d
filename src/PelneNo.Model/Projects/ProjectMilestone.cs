/*
 * A named milestone with its own id and its project's id.
 */
namespace PelneNo.Model.Projects
{
    public class ProjectMilestone
    {
        public int Id { get; set; }
        public int ProjectId { get; set; }
        public string Name { get; set; }
    }
}
