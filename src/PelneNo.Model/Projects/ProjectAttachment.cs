/*
 * Declares a project attachment type holding only its project's id.
 */
namespace PelneNo.Model.Projects
{
    public class ProjectAttachment
    {
        public int ProjectId { get; set; }
    }
}
