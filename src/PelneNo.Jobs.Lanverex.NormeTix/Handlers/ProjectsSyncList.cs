/*
 * Holds the projects ProjectHandler found missing; the list starts empty.
 */
using PelneNo.Api.Model.V1.Projects;

namespace PelneNo.Jobs.Lanverex.NormeTix.Handlers
{
    public class ProjectsSyncList
    {
        public List<ProjectCreate> ProjectsToAdd { get; set; } = new List<ProjectCreate>();
    }
}
