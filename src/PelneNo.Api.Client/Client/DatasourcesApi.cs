/*
 * Fetches one datasource definition by id from /v1/datasources/{id}; a non-success status becomes
 * an HttpRequestException through the base class.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.V1;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class DatasourcesApi : ApiEndpointBase
    {
        public DatasourcesApi(HttpClient client, ILogger logger) : base(client, logger, "/v1/datasources")
        {
        }

        public Task<DataSource> GetDataSource(int dataSourceId)
        {
            return GetResponseAndHandleError<DataSource>($"{BasePath}/{dataSourceId}");
        }
    }
}
