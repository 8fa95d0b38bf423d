/*
 * Reads jobs and creates, updates and deletes job parts under /v0/connectors. The two reads
 * delegate status handling to GetResponseAndHandleError. The job part writes return the JobPart
 * read back from the response body, or null after HandleError(res, true). DeleteJobPart returns
 * the success flag.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Model.Jobs;
using PelneNo.Api.Model.Extensions;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client.Internal
{
    public class ConnectorsApi : ApiEndpointBase
    {
        public ConnectorsApi(HttpClient client, ILogger logger) : base(client, logger, "/v0/connectors")
        {
        }


        public Task<Job> GetJob(int id)
        {
            var path = $"{BasePath}/jobs/{id}";
            return GetResponseAndHandleError<Job>(path);
        }

        public Task<List<Job>> GetJobs(string id)
        {
            // The id is appended without escaping, so it must already be safe to use in a path.
            var path = BasePath + "/jobs/getList/" + id;
            return GetResponseAndHandleError<List<Job>>(path);
        }

        public async Task<JobPart> AddJobPart(int jobId, JobPart jobPart)
        {
            var path = $"{BasePath}/jobs/{jobId}/jobparts";
            var res = await Client.PostAsync(path, jobPart.AsJson());
            if (res.IsSuccessStatusCode)
                return await DeserializePayload<JobPart>(res);

            await HandleError(res, true);

            return null;
        }

        public async Task<JobPart> UpdateJobPart(JobPart jobPart)
        {
            // The route is built from the part's own JobId and Id, so both must be set before the
            // call.
            var path = $"{BasePath}/jobs/{jobPart.JobId}/jobparts/{jobPart.Id}";
            var res = await Client.PutAsync(path, jobPart.AsJson());
            if (res.IsSuccessStatusCode)
                return await DeserializePayload<JobPart>(res);

            await HandleError(res, true);

            return null;
        }

        public async Task<bool> DeleteJobPart(int jobId, int jobPartId)
        {
            var path = $"{BasePath}/jobs/{jobId}/jobparts/{jobPartId}";
            var response = await Client.DeleteAsync(path);
            // A failed delete calls HandleError without the second argument, unlike the add and
            // update methods.
            if (!response.IsSuccessStatusCode)
                await HandleError(response);

            return response.IsSuccessStatusCode;
        }
    }
}
