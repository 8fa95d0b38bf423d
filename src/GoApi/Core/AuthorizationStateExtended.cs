/*
 * Extends the OAuth authorization state so that token changes persist: each update copies the four
 * token fields and, unless triggerSave is false, saves them to the token store under the client
 * key.
 */
using GoApi.Core.OAuth;

namespace GoApi.Core
{
	internal class AuthorizationStateExtended : AuthorizationState
	{
		private readonly string clientKey;
		private readonly ITokenStore tokenStore;

		public AuthorizationStateExtended(ITokenStore tokenStore, string clientKey)
		{
			this.tokenStore = tokenStore;
			this.clientKey = clientKey;
		}

		public void SaveChanges()
		{
			tokenStore.SaveToken(clientKey, ToToken());
		}

		public void UpdateFromToken(Token token, bool triggerSave = true)
		{
			AccessToken = token.AccessToken;
			AccessTokenExpirationUtc = token.AccessTokenExpirationUtc;
			AccessTokenIssueDateUtc = token.AccessTokenIssueDateUtc;
			RefreshToken = token.RefreshToken;

			if (triggerSave)
			{
				SaveChanges();
			}
		}

		public void UpdateFromAuthorizationState(IAuthorizationState authorizationState, bool triggerSave = true)
		{
			RefreshToken = authorizationState.RefreshToken;
			AccessToken = authorizationState.AccessToken;
			AccessTokenExpirationUtc = authorizationState.AccessTokenExpirationUtc;
			AccessTokenIssueDateUtc = authorizationState.AccessTokenIssueDateUtc;
			if (triggerSave)
			{
				SaveChanges();
			}
		}

		/// <summary>
		/// Both dates must be set, because .Value throws InvalidOperationException when either is
		/// null, so saving needs a received token.
		/// </summary>
		public Token ToToken()
		{
			return new Token
			{
				AccessToken = AccessToken,
				AccessTokenExpirationUtc = AccessTokenExpirationUtc.Value,
				AccessTokenIssueDateUtc = AccessTokenIssueDateUtc.Value,
				RefreshToken = RefreshToken
			};
		}
	}
}
