/*
 * Builds a ready PelneNoApiClient from client credentials and a mode: the mode picks the API and
 * token URLs through ApiSettings.Resolve, and the logger factory may be null.
 */
using PelneNo.Api.Model.Clients;
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public static class PelneNoApi
    {
        public static PelneNoApiClient Create(string clientId, string secret, ApiMode mode, ILoggerFactory factory = null)
        {
            var settings = new ApiSettings
            {
                ClientId = clientId,
                ClientSecret = secret,
            };

            var (url, authurl) = ApiSettings.Resolve(mode);
            return new PelneNoApiClient(factory, settings, url, authurl);
        }
    }
}
