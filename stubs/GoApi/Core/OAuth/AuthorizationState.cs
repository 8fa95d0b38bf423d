// Stand-in for the OAuth 2 authorization state the GoApi SDK uses (not in this repository): base of AuthorizationStateExtended.
using System;

namespace GoApi.Core.OAuth
{
    public class AuthorizationState : IAuthorizationState
    {
        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime? AccessTokenExpirationUtc { get; set; }

        public DateTime? AccessTokenIssueDateUtc { get; set; }
    }
}
