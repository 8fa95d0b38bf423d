/*
 * Declares a project user info type holding only the project id.
 */
namespace PelneNo.Model.Projects
{
    public class ProjectUserInfo
    {
        public int ProjectId { get; set; }
    }
}
