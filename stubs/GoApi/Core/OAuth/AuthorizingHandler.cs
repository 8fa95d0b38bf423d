// Stand-in for the OAuth 2 authorizing message handler of the GoApi SDK (not in this repository), made by OAuthClient.CreateAuthorizingHandler:
// before each request it lets Authorization renew a token that is about to expire, then sends the access token as a Bearer header.
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace GoApi.Core.OAuth
{
    internal class AuthorizingHandler : DelegatingHandler
    {
        private readonly Authorization authorization;

        public AuthorizingHandler(Authorization authorization) : base(new HttpClientHandler())
        {
            this.authorization = authorization;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            await authorization.Refresh();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authorization.GetAuthorizationState().AccessToken);
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
