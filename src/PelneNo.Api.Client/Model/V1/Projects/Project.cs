/*
 * A project as the API returns it, identified by Id and ProjectNumber.
 */
namespace PelneNo.Api.Model.V1.Projects
{
    public class Project
    {
        public int Id { get; set; }
        public string ProjectNumber { get; set; }
    }
}
