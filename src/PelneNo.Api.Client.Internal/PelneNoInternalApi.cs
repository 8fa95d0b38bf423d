/*
 * Builds the internal API client. Create turns a client id, secret and mode into settings and the
 * API and auth URLs. The client constructor puts a PelneNoHttpApiHandler under one HttpClient, so
 * every request from the endpoint classes and GetToken goes through that same handler. ApiInternal
 * gives one HttpClient and one logger to each of its six endpoint objects.
 */
using PelneNo.Api.Model.Auth;
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.Extensions;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace PelneNo.Api.Client.Internal
{
    public static class PelneNoInternalApi
    {
        public static PelneNoApiInternalClient Create(string clientId, string secret, ApiMode mode, ILoggerFactory factory = null)
        {
            var settings = new ApiSettings
            {
                ClientId = clientId,
                ClientSecret = secret,
            };

            // Resolve maps the mode to an API URL and an auth URL, which are returned as a tuple.
            var (url, authurl) = ApiSettings.Resolve(mode);
            return new PelneNoApiInternalClient(factory, settings, url, authurl);
        }
    }

    public class PelneNoApiInternalClient
    {
        private readonly HttpClient httpClient;
        private readonly PelneNoHttpApiHandler _handler;
        public string Url { get; }
        public ApiInternal Internal { get; }

        /// <summary>
        /// Convenience overload that passes a null factory, so the endpoints get no logger.
        /// </summary>
        public PelneNoApiInternalClient(ApiSettings settings, string apiUrl, string authUrl) : this(null, settings, apiUrl, authUrl)
        {
        }

        public PelneNoApiInternalClient(ILoggerFactory factory, ApiSettings settings, string apiUrl, string authUrl)
        {
            Url = apiUrl;
            _handler = new PelneNoHttpApiHandler(settings, authUrl);
            // BaseAddress lets each endpoint use a relative path such as
            // "/v0/analytics/heartbeat". new Uri throws for an apiUrl that is not a valid absolute
            // URI.
            httpClient = new HttpClient(_handler)
            {
                BaseAddress = new Uri(apiUrl),
            };
            // The Accept list is cleared before adding JSON, so application/json is the only value
            // sent.
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // With no factory the logger stays null and is passed down as null. Otherwise every
            // endpoint shares the "publicAPI" category.
            ILogger logger = null;
            if (factory is not null)
            {
                logger = factory.CreateLogger("publicAPI");
            }
            Internal = new ApiInternal(httpClient, logger);
        }

        /// <summary>
        /// Delegates to the same handler instance that the HttpClient uses.
        /// </summary>
        public async Task<PelneNoToken?> GetToken() => await _handler.GetToken();
    }

    public class ApiInternal
    {
        public AnalyticsApi Analytics { get; }
        public ConnectorsApi Connectors { get; }
        public DataValuesApiInternal DataValues { get; }
        public InvoicingApi Invoicing { get; }
        public UsersApi Users { get; }
        public V0.SystemApi Systems{ get; }


        /// <summary>
        /// The same client and logger are given to all six endpoint objects.
        /// </summary>
        public ApiInternal(HttpClient client, ILogger logger)
        {
            Analytics = new AnalyticsApi(client, logger);
            Connectors = new ConnectorsApi(client, logger);
            DataValues = new DataValuesApiInternal(client, logger);
            Invoicing = new InvoicingApi(client, logger);
            Users = new UsersApi(client, logger);
            Systems = new V0.SystemApi(client, logger);
        }
    }
}
