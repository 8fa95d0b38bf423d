/*
 * Holds an access token, its refresh token, and their UTC issue and expiry times.
 */
using System;

namespace GoApi.Core
{
    [Serializable]
    public class Token
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime AccessTokenExpirationUtc { get; set; }
        public DateTime AccessTokenIssueDateUtc { get; set; }
    }
}
