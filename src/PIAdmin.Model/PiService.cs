/*
 * Reads the PI asset tree one level at a time over one HttpClient: servers, then a server's
 * databases, then a database's top elements, then an element's child elements and attributes, each
 * call taking a WebId from the level above. Each method returns the task from GetFromJsonAsync,
 * which deserializes with System.Text.Json and throws HttpRequestException on a non-success
 * status.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace PIAdmin.Model
{
    /// <summary>
    /// Reads the PI asset tree from a PI Web API (the client's base address)
    /// </summary>
    public class PiService
    {
        private readonly HttpClient client;

        public PiService(HttpClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// These paths have no leading slash, so they are appended to the base address's path,
        /// which keeps its last segment only when it ends in a slash.
        /// </summary>
        public Task<AssetServerList> GetAssetList() => client.GetFromJsonAsync<AssetServerList>("assetservers");

        public Task<AssetDatabaseList> GetAssetDatabases(string assetServerWebId) =>
            client.GetFromJsonAsync<AssetDatabaseList>($"assetservers/{assetServerWebId}/assetdatabases");

        public Task<ElementList> GetAssetDatabaseElements(string assetDatabaseWebId) =>
            client.GetFromJsonAsync<ElementList>($"assetdatabases/{assetDatabaseWebId}/elements");

        public Task<ElementList> GetElements(string elementWebId) =>
            client.GetFromJsonAsync<ElementList>($"elements/{elementWebId}/elements");

        public Task<AttributeList> GetAttributesForElement(string elementWebId) =>
            client.GetFromJsonAsync<AttributeList>($"elements/{elementWebId}/attributes");
    }
}
