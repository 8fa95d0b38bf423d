/*
 * Lists and adds the items of one data list under /v1/datalists/{id}/items. A created item is read
 * back from the response body. On a non-success status, HandleError is called with true and
 * throws, so the null return after it is not reached.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.Extensions;
using PelneNo.Api.Model.V1;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class DatalistsApi : ApiEndpointBase
    {
        public DatalistsApi(HttpClient client, ILogger logger) : base(client, logger, "/v1/datalists")
        {
        }

        public Task<List<DataListItem>> GetItemsForList(int dataListId)
        {
            return GetResponseAndHandleError<List<DataListItem>>($"{BasePath}/{dataListId}/items");
        }

        public async Task<DataListItem> CreateDataListItem(int dataListId, DataListItem item)
        {
            var response = await Client.PostAsync($"{BasePath}/{dataListId}/items", item.AsJson());
            if (response.IsSuccessStatusCode)
                return await DeserializePayload<DataListItem>(response);

            await HandleError(response, true);
            return null;
        }
    }
}
