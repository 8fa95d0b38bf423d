/*
 * Attaches a bearer token to every outgoing request: SendAsync calls GetToken, sets the
 * Authorization header and passes the request to an inner HttpClientHandler. GetToken holds a
 * one-slot semaphore, so concurrent requests wait for a single token fetch instead of each posting
 * to the auth URL. The token is reused until its stored expiry passes.
 */
using System.Net.Http.Headers;
using PelneNo.Api.Model.Auth;
using Newtonsoft.Json;

namespace PelneNo.Api.Model.Clients
{
    /// <summary>
    /// Gets a client-credentials token from the auth URL, keeps it until it expires and sends it as a Bearer header.
    /// </summary>
    public class PelneNoHttpApiHandler : DelegatingHandler
    {
        private readonly ApiSettings _settings;
        private readonly string _authUrl;
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// _token and _tokenExpires are read and written only while the semaphore is held.
        /// </summary>
        private PelneNoToken? _token;
        private DateTime _tokenExpires;

        public PelneNoHttpApiHandler(ApiSettings settings, string authUrl) : base(new HttpClientHandler())
        {
            _settings = settings;
            _authUrl = authUrl;
        }

        public async Task<PelneNoToken?> GetToken()
        {
            await _lock.WaitAsync();
            try
            {
                if (_token != null && DateTime.UtcNow < _tokenExpires)
                    return _token;

                // The token request goes through its own HttpClient rather than this handler, so
                // it carries no Authorization header and does not re-enter GetToken, which would
                // wait forever on the semaphore it already holds.
                using var client = new HttpClient();
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "client_credentials" },
                    { "client_id", _settings.ClientId },
                    { "client_secret", _settings.ClientSecret },
                });
                var response = await client.PostAsync(_authUrl, form);
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"Token request to {_authUrl} refused: {(int)response.StatusCode} {response.StatusCode} {body}", null, response.StatusCode);

                _token = JsonConvert.DeserializeObject<PelneNoToken>(body);
                // Expiry is set 30 seconds early: an expires_in of 3600 keeps the token for 3570
                // seconds, and an expires_in of 30 or less gives an expiry already past, so the
                // next call fetches again.
                _tokenExpires = DateTime.UtcNow.AddSeconds(_token.ExpiresIn - 30);
                return _token;
            }
            finally
            {
                _lock.Release();
            }
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = await GetToken();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
