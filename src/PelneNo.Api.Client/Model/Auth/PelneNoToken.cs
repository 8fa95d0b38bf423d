/*
 * Maps the access_token and expires_in fields of a token answer with Newtonsoft.Json; the handler
 * reads ExpiresIn as seconds.
 */
using Newtonsoft.Json;

namespace PelneNo.Api.Model.Auth
{
    public class PelneNoToken
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }
    }
}
