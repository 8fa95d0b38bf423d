/*
 * Creates an OAuth client-credentials session for the API and hands out HttpClients whose handler
 * comes from the OAuth client. InitAsync must run first. It validates the settings, resolves the
 * endpoints and merges the request headers. It then loads a stored token for the client key or
 * fetches a new one, which sets oAuthClient and authorizationState. The parameterless constructor
 * leaves both null until InitAsync runs. Refresh and the client factory methods rely on those two
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using GoApi.Core.Global;
using GoApi.Core.OAuth;

namespace GoApi.Core
{
	public class Authorization : IAuthorization, IAuthorizedHttpClientFactory
	{
		/// <summary>
		/// An ApplicationKey starting with this exact text, trailing space included, is accepted
		/// without the GUID check.
		/// </summary>
		public const string UserAuthenticationPrefix = "USER ";
		
		/// <summary>
		/// Kept so GetClientAccessToken can tell whether a rejected request went to the token
		/// endpoint.
		/// </summary>
		private Uri tokenEndpoint;

		private OAuthClient oAuthClient;
		private AuthorizationStateExtended authorizationState;

		private static void RequireNotNull(object value, string message)
		{
			if (value == null)
			{
				throw new ArgumentException("Null:  " + message);
			}
		}

		/// <summary>
		/// Null is rejected first, then the value is cast to string, so only string arguments are
		/// expected; empty or whitespace-only text is rejected.
		/// </summary>
		private static void RequireNotNullOrWhiteSpace(object value, string message)
		{
			RequireNotNull(value, message);
			if (string.IsNullOrWhiteSpace((string)value))
			{
				throw new ArgumentException("Null or empty: " + message);
			}
		}

		private static void ValidateGuid(string guid, string message)
		{
			Guid newGuid;
			if (!Guid.TryParse(guid, out newGuid))
			{
				throw new ArgumentException(message);
			}
		}

		/// <summary>
		/// For example a key beginning with "USER " passes unchecked, while any other key must
		/// parse as a Guid or ArgumentException is thrown.
		/// </summary>
		private static void ValidateAppKeyGuid(string appkey, string message)
		{
			if (appkey.StartsWith(UserAuthenticationPrefix))
			{
				return;
			}
			ValidateGuid(appkey, message);
		}

		[Obsolete("Please use Authorization.CreateAsync(Authorization authorization, AuthorizationSettings settings, Uri authorizationEndpoint = null, Uri tokenEndpoint = null) instead")]
		public Authorization(AuthorizationSettings settings)
		{
			// Blocks until initialization finishes; Task.Run keeps the awaits off the caller's
			// synchronization context, and failures arrive wrapped in an AggregateException.
			Task.Run(async () => await CreateAsync(this, settings)).Wait();
		}

		[Obsolete("Please use Authorization.CreateAsync(Authorization authorization, AuthorizationSettings settings, Uri authorizationEndpoint = null, Uri tokenEndpoint = null) instead")]
		public Authorization()
		{
		}
		
		public static async Task<Authorization> CreateAsync(AuthorizationSettings settings, IReadOnlyDictionary<string, string> httpHeaders = null)
		{
			return await InitAsync(new Authorization(), settings, httpHeaders);
		}
		
		[Obsolete("Please use Authorization.CreateAsync(Authorization authorization, AuthorizationSettings settings, Uri authorizationEndpoint = null, Uri tokenEndpoint = null, IReadOnlyDictionary<string, string> httpHeaders = null) instead")]
		public static Task<Authorization> CreateAsync(Authorization authorization, AuthorizationSettings settings)
		{
			return InitAsync(authorization, settings, null);
		}
		
		/// <summary>
		/// Dictionary.Add throws on an existing key, so initializing one instance twice with an
		/// overlapping header fails.
		/// </summary>
		private readonly Dictionary<string, string> customHeaders = new Dictionary<string, string>();
		
		private static async Task<Authorization> InitAsync(Authorization authorization, AuthorizationSettings settings, IReadOnlyDictionary<string, string> httpHeaders)
		{
			// Presence checks run before format checks, so a missing key reports "Null" rather
			// than an invalid-key message.
			RequireNotNull(settings, "settings");
			RequireNotNull(settings.TokenStore, "settings.TokenStore");
			RequireNotNullOrWhiteSpace(settings.ApplicationKey, "settings.ApplicationKey");
			RequireNotNullOrWhiteSpace(settings.ClientKey, "settings.ClientKey");

			ValidateAppKeyGuid(settings.ApplicationKey, "Invalid ApplicationKey");
			ValidateGuid(settings.ClientKey, "Invalid ClientKey");

			// When the settings name no host, one is built from the global mode.
			var authorizationHost = settings.EndPointHost ?? new Global.Settings.Host(Global.Settings.Mode, "http://api.debug.example");

			var authorizationEndpoint = authorizationHost.GetEndPoint(Global.Settings.EndPoints.Authorization);
			var tokenEndpoint = authorizationHost.GetEndPoint(Global.Settings.EndPoints.Token);

			authorization.Settings = settings;
			
			if (httpHeaders != null)
			{
				foreach (var pair in httpHeaders)
				{
					authorization.customHeaders.Add(pair.Key, pair.Value);
				}
			}

			// Accept-Language falls back to the settings culture, "en-US" by default, only when
			// the caller gave none; the key check is case-sensitive.
			if (!authorization.customHeaders.ContainsKey("Accept-Language"))
				authorization.customHeaders.Add("Accept-Language", settings.Culture.ToString());

			var store = settings.TokenStore;

			authorization.authorizationState = new AuthorizationStateExtended(store, settings.ClientKey);
			authorization.oAuthClient = new OAuthClient(authorization, new AuthorizationServerDescription { AuthorizationEndpoint = authorizationEndpoint, TokenEndpoint = tokenEndpoint }, settings);
			authorization.tokenEndpoint = tokenEndpoint;

			// A stored token is applied with triggerSave false because it already came from the
			// store; without one, a client access token is requested and saved before returning.
			var currentToken = store.GetToken(settings.ClientKey);
			if (currentToken != null)
			{
				authorization.authorizationState.UpdateFromToken(currentToken, false);
			}
			else
			{
				await authorization.GetClientAccessToken();
			}
			return authorization;
		}

		/// <summary>
		/// Static and shared by every instance; GetCustomRequestHeaders lets an instance's own
		/// headers override entries with the same key.
		/// </summary>
		public static Dictionary<string, string> CustomRequestHeaders = new Dictionary<string, string>();

		public AuthorizationSettings Settings { get; set; }

		public HttpClient HttpClient { get; set; }

		/// <summary>
		/// Create an authorized http-client
		/// </summary>
		public HttpClient CreateAuthorizedHttpClient() 
		{
			// Blocks until the async version completes; errors surface as AggregateException from
			// Result.
			return Task.Run(async () => await GetOrCreateAuthorizedHttpClientAsync()).Result;
		}

		public async Task<HttpClient> GetOrCreateAuthorizedHttpClientAsync()
		{
			// A cached client is returned as is, so the refresh and the timeout below apply only
			// on first creation; the timeout defaults to five minutes when Settings is null.
			if (HttpClient != null)
				return HttpClient;

			var client = await CreateAuthorizedHttpClientAsync();
			client.Timeout = Settings?.RequestTimeout ?? TimeSpan.FromMinutes(5);
			return client;
		}

		/// <summary>
		/// Create an authorized http-client
		/// </summary>
		public async Task<HttpClient> CreateAuthorizedHttpClientAsync()
		{
			// Refreshing first gives the new handler a current token; the new client also replaces
			// the cached HttpClient.
			await Refresh();
			HttpClient = new HttpClient(CreateAuthorizationHandler());
			return HttpClient;
		}

		/// <summary>
		/// Get current authorization state
		/// </summary>
		[Obsolete("Please use GetAuthorizationState instead")]
		public IAuthorizationState GetAutorizationState()
		{
			return GetAuthorizationState();
		}

		/// <summary>
		/// Get current authorization state
		/// </summary>
		public IAuthorizationState GetAuthorizationState()
		{
			return authorizationState;
		}

		/// <summary>
		/// Get list of all custom request headers
		/// </summary>
		[Obsolete("Please use GetCustomRequestHeaders instead")]
		public Dictionary<string, string> GetCusomtRequestHeaders()
		{
			return GetCustomRequestHeaders();
		}


		/// <summary>
		/// Get list of all custom request headers
		/// </summary>
		public Dictionary<string, string> GetCustomRequestHeaders()
		{
			// Static headers go in first and instance headers second, so a static X = 1 and an
			// instance X = 2 give X = 2.
			Dictionary<string, string> res = new Dictionary<string, string>();
			foreach (var header in CustomRequestHeaders)
			{
				res[header.Key] = header.Value;
			}
			foreach (var header in this.customHeaders)
			{
				res[header.Key] = header.Value;
			}
			return res;
		}

		/// <summary>
		/// Create an authorized handler for handling all requests and authorizing them
		/// </summary>
		/// <returns>Handler for all authorized requests</returns>
		public DelegatingHandler CreateAuthorizationHandler()
		{
			return oAuthClient.CreateAuthorizingHandler();
		}

		/// <summary>
		/// Refresh authentication
		/// </summary>
		public async Task Refresh()
		{
			try
			{
				var authResult = await oAuthClient.RefreshAuthorization(authorizationState, TimeSpan.FromSeconds(30));
				authorizationState.UpdateFromAuthorizationState(authResult);
			}
			catch
			{
				// Any refresh failure, whatever its cause, falls back to requesting a new client
				// access token.
				await GetClientAccessToken();
			}
		}

		private async Task GetClientAccessToken()
		{
			try
			{
				var authResult = await oAuthClient.GetClientAccessToken();
				authorizationState.UpdateFromAuthorizationState(authResult);
			}
			catch (Exception ex)
			{
				// An HTML response is reported as a server-side error instead of the parser's
				// message.
				if (ex.Message == "Unexpected response Content-Type text/html")
				{
					throw new ApiException("An internal server error occured. Please contact support@vendor.example");
				}

				var webException = ex.InnerException as WebException;
				if (webException != null)
				{
					var response = webException.Response as HttpWebResponse;
					// A 400 from the token endpoint is reported as a bad key pair; any other
					// failure is rethrown with its original stack.
					if (response != null && response.StatusCode == HttpStatusCode.BadRequest && webException.Response.ResponseUri == tokenEndpoint)
					{
						throw new ApiException("Invalid ApplicationKey or ClientKey");
					}
				}
				throw;
			}
		}
	}
}
