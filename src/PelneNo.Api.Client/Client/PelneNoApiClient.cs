/*
 * Wires one HttpClient over a PelneNoHttpApiHandler, so every request sent through it gets a
 * bearer token first; it also sets the API URL as the base address and asks for JSON. All endpoint
 * groups in Version1 share this client and a logger named publicAPI, or no logger when the factory
 * is null. GetToken passes on the handler's cached token.
 */
using System.Net.Http.Headers;
using PelneNo.Api.Model.Auth;
using PelneNo.Api.Model.Clients;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class PelneNoApiClient
    {
        private readonly HttpClient httpClient;
        private readonly PelneNoHttpApiHandler _handler;
        public string Url { get; }
        public PublicApiVersion1 Version1 { get; }

        public PelneNoApiClient(ILoggerFactory factory, ApiSettings settings, string apiUrl, string authUrl)
        {
            Url = apiUrl;
            _handler = new PelneNoHttpApiHandler(settings, authUrl);
            httpClient = new HttpClient(_handler)
            {
                BaseAddress = new Uri(apiUrl),
            };
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            Version1 = new PublicApiVersion1(httpClient, factory?.CreateLogger("publicAPI"));
        }

        public async Task<PelneNoToken> GetToken() => await _handler.GetToken();
    }
}
