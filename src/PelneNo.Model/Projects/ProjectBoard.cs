/*
 * Places a board in a project at a sort position, by ids and by the project object.
 */
namespace PelneNo.Model.Projects
{
    public class ProjectBoard
    {
        public int Id { get; set; }
        public int BoardId { get; set; }
        public int ProjectId { get; set; }
        public Project Project { get; set; }
        public int SortOrder { get; set; }
    }
}
