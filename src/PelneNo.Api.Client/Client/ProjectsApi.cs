/*
 * Lists projects and creates one under /v1/projects. CreateProject posts the ProjectCreate as JSON
 * and returns the Project read from the response; a non-success status is logged and thrown by
 * HandleError.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.Extensions;
using PelneNo.Api.Model.V1.Projects;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class ProjectsApi : ApiEndpointBase
    {
        public ProjectsApi(HttpClient client, ILogger logger) : base(client, logger, "/v1/projects")
        {
        }

        public Task<List<Project>> ListProjects()
        {
            return GetResponseAndHandleError<List<Project>>(BasePath);
        }

        public async Task<Project> CreateProject(ProjectCreate project)
        {
            var response = await Client.PostAsync(BasePath, project.AsJson());
            if (response.IsSuccessStatusCode)
                return await DeserializePayload<Project>(response);

            await HandleError(response, true);
            return null;
        }
    }
}
