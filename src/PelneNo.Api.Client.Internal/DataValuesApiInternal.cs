/*
 * Removes all values of one data source with a single DELETE request under /v0/datasources.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.Extensions;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;

namespace PelneNo.Api.Client.Internal
{
    public class DataValuesApiInternal : ApiEndpointBase
    {
        public DataValuesApiInternal(HttpClient client, ILogger logger) : base(client, logger, "/v0/datasources")
        {
        }

        /// <summary>
        /// Sends DELETE to {dataSourceId}/deleteAllValues/ (the trailing slash is part of the path)
        /// and returns the status flag after passing any failure to HandleError.
        /// </summary>
        public async Task<bool> DeleteAll(int dataSourceId)
        {
            var path = $"{BasePath}/{dataSourceId}/deleteAllValues/";
            var response = await Client.DeleteAsync(path);
            if (!response.IsSuccessStatusCode)
                await HandleError(response);

            return response.IsSuccessStatusCode;
        }
    }
}
