// Stand-in for the OAuth 2 authorization state interface the GoApi SDK uses (not in this repository): the getters Authorization reads.
using System;

namespace GoApi.Core.OAuth
{
    public interface IAuthorizationState
    {
        string AccessToken { get; }

        string RefreshToken { get; }

        DateTime? AccessTokenExpirationUtc { get; }

        DateTime? AccessTokenIssueDateUtc { get; }
    }
}
