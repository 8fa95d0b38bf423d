/*
 * Creates a task by posting the TaskBase as JSON to /v1/tasks. The response body is not read, and
 * a non-success status ends in an HttpRequestException from HandleError.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.Extensions;
using PelneNo.Api.Model.V1.Tasks;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class TasksApi : ApiEndpointBase
    {
        public TasksApi(HttpClient client, ILogger logger) : base(client, logger, "/v1/tasks")
        {
        }

        public async Task Create(TaskBase task)
        {
            var response = await Client.PostAsync(BasePath, task.AsJson());
            if (!response.IsSuccessStatusCode)
                await HandleError(response, true);
        }
    }
}
