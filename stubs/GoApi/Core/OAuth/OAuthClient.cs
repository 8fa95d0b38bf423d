// Stand-in for the OAuth 2 client of the GoApi SDK (not in this repository), written from its callers Authorization and ClientAuthService:
// client-credentials and refresh-token grants posted as a form to the host's /OAuth/Token
// (client_id = application key, client_secret = client key), the authorizing handler, and DownloadUri.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace GoApi.Core.OAuth
{
    public class OAuthClient
    {
        private static readonly HttpClient HttpClient = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        private readonly Authorization authorization;
        private readonly AuthorizationServerDescription server;
        private readonly AuthorizationSettings settings;

        public OAuthClient()
        {
        }

        public OAuthClient(Authorization authorization, AuthorizationServerDescription server, AuthorizationSettings settings)
        {
            this.authorization = authorization;
            this.server = server;
            this.settings = settings;
        }

        public DelegatingHandler CreateAuthorizingHandler()
        {
            return new AuthorizingHandler(authorization);
        }

        public Task<IAuthorizationState> GetClientAccessToken()
        {
            return RequestToken(new Dictionary<string, string> { { "grant_type", "client_credentials" } });
        }

        /// <summary>
        /// Returns the state as it is while its access token lives longer than the given time, else a state from the refresh token.
        /// </summary>
        public async Task<IAuthorizationState> RefreshAuthorization(IAuthorizationState state, TimeSpan skipIfUsefulLifeExceeds)
        {
            if (state.AccessTokenExpirationUtc - DateTime.UtcNow > skipIfUsefulLifeExceeds)
            {
                return state;
            }
            if (string.IsNullOrEmpty(state.RefreshToken))
            {
                throw new InvalidOperationException("No refresh token");
            }
            return await RequestToken(new Dictionary<string, string> { { "grant_type", "refresh_token" }, { "refresh_token", state.RefreshToken } });
        }

        private async Task<IAuthorizationState> RequestToken(Dictionary<string, string> form)
        {
            form["client_id"] = settings.ApplicationKey;
            form["client_secret"] = settings.ClientKey;
            var issued = DateTime.UtcNow;
            var body = await new FormUrlEncodedContent(form).ReadAsStringAsync();
            var json = JObject.Parse(await DownloadUri(server.TokenEndpoint, body, "application/x-www-form-urlencoded", HttpMethod.Post, settings.RequestTimeout));

            return new AuthorizationState
            {
                AccessToken = (string)json["access_token"],
                RefreshToken = (string)json["refresh_token"] ?? (form.TryGetValue("refresh_token", out var refreshToken) ? refreshToken : null),
                AccessTokenIssueDateUtc = issued,
                AccessTokenExpirationUtc = issued.AddSeconds((double)json["expires_in"])
            };
        }

        /// <summary>
        /// Sends the body to the URI and returns the response text; throws on an HTML answer or a status that is not a success.
        /// </summary>
        public async Task<string> DownloadUri(Uri uri, string body, string contentType, HttpMethod method, TimeSpan timeOut)
        {
            using var request = new HttpRequestMessage(method, uri);
            if (body != null)
            {
                request.Content = new StringContent(body, Encoding.UTF8, contentType);
            }

            using var cancellation = new CancellationTokenSource(timeOut);
            using var response = await HttpClient.SendAsync(request, cancellation.Token);
            var text = await response.Content.ReadAsStringAsync();

            if (response.Content.Headers.ContentType?.MediaType == "text/html")
            {
                throw new Exception("Unexpected response Content-Type text/html");
            }
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException($"{method} {uri} answered {(int)response.StatusCode} {response.ReasonPhrase}: {text}", null, response.StatusCode);
            }
            return text;
        }
    }
}
