// Stand-in for the GoApi SDK's IAuthorizedHttpClientFactory: the two members DataService calls; Authorization implements them.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace GoApi.Core
{
    public interface IAuthorizedHttpClientFactory
    {
        Task<HttpClient> GetOrCreateAuthorizedHttpClientAsync();

        Dictionary<string, string> GetCustomRequestHeaders();
    }
}
