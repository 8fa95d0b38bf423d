// Stand-in for the OAuth 2 server description the GoApi SDK uses (not in this repository): the endpoints Authorization sets.
using System;

namespace GoApi.Core.OAuth
{
    public class AuthorizationServerDescription
    {
        public Uri AuthorizationEndpoint { get; set; }

        public Uri TokenEndpoint { get; set; }
    }
}
