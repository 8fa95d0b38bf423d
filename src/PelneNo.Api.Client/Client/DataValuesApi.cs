/*
 * Reads, writes, deletes and replaces a datasource's values through the
 * /v1/datasources/{id}/values endpoints on the shared HttpClient. Reads go through the base
 * class's GetResponseAndHandleError. Writes post a JSON body built by AsJson and, on a non-success
 * status, call HandleError with throwing on, so every failed call ends in an HttpRequestException.
 * GetAllValues is built on GetValues by paging.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.Extensions;
using PelneNo.Api.Model.V1;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class DataValuesApi : ApiEndpointBase
    {
        public DataValuesApi(HttpClient client, ILogger logger) : base(client, logger, "/v1/datasources")
        {
        }

        /// <summary>
        /// A page of the datasource's values from..to; filter is a condition such as "Dimension2 eq '26'".
        /// </summary>
        public Task<DataValueList> GetValues(int dataSourceId, DateTime from, DateTime to, string filter = null, int pageIndex = 1, int pageSize = 1000)
        {
            // Both bounds are written in the round-trip "o" format and escaped, so their colons
            // and offsets survive the query string; a null filter is sent as an empty filter=
            // parameter.
            var path = $"{BasePath}/{dataSourceId}/values?from={Uri.EscapeDataString(from.ToString("o"))}&to={Uri.EscapeDataString(to.ToString("o"))}"
                + $"&filter={Uri.EscapeDataString(filter ?? "")}&pageIndex={pageIndex}&pageSize={pageSize}";
            return GetResponseAndHandleError<DataValueList>(path);
        }

        /// <summary>
        /// All the datasource's values from..to, read page after page of pageSize until a page is not full.
        /// </summary>
        public async Task<DataValueList> GetAllValues(int dataSourceId, DateTime from, DateTime to, string filter = null, int pageSize = 1000)
        {
            var all = new DataValueList();
            // Pages are numbered from 1. With pageSize 1000 and 2250 matching values, the pages
            // hold 1000, 1000 and 250, so three requests are made; with exactly 2000 values, a
            // third request returns 0 values and that ends the loop.
            for (var pageIndex = 1; ; pageIndex++)
            {
                var page = await GetValues(dataSourceId, from, to, filter, pageIndex, pageSize);
                all.Values.AddRange(page.Values);
                if (page.Values.Count < pageSize)
                    return all;
            }
        }

        public async Task DeleteValues(int dataSourceId, List<int> ids)
        {
            // The ids to delete travel as a JSON array in the POST body, not in the URL.
            var response = await Client.PostAsync($"{BasePath}/{dataSourceId}/values/delete", ids.AsJson());
            if (!response.IsSuccessStatusCode)
                await HandleError(response, true);
        }

        public async Task WriteDataValue(DataValue value, int dataSourceId)
        {
            var response = await Client.PostAsync($"{BasePath}/{dataSourceId}/values", value.AsJson());
            if (!response.IsSuccessStatusCode)
                await HandleError(response, true);
        }

        public async Task WriteDataValues(int dataSourceId, List<DataValue> values)
        {
            var response = await Client.PostAsync($"{BasePath}/{dataSourceId}/values/batch", values.AsJson());
            if (!response.IsSuccessStatusCode)
                await HandleError(response, true);
        }

        /// <summary>
        /// Replaces the datasource's values from..to with the given values.
        /// </summary>
        public async Task BatchReplace(int dataSourceId, List<DataValue> values, DateTime from, DateTime to)
        {
            var path = $"{BasePath}/{dataSourceId}/values/batchReplace?from={Uri.EscapeDataString(from.ToString("o"))}&to={Uri.EscapeDataString(to.ToString("o"))}";
            var response = await Client.PostAsync(path, values.AsJson());
            if (!response.IsSuccessStatusCode)
                await HandleError(response, true);
        }
    }
}
