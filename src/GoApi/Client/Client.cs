using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using GoApi.AccountingSettings;
using GoApi.Common;
using GoApi.Core;

namespace GoApi.Client
{
	/// <summary>
	/// Client data object. Properties with internal setters are filled by the library from API
	/// responses, not by callers.
	/// </summary>
	public class Client : DataObject
    {
        /// <summary>
        /// The single Key property, which GetChangeMap includes whenever it has a value.
        /// </summary>
        [Key]
        public Guid? Id { get; internal set; }
	    public string Name { get; set; }
	    public string LegalName { get; set; }
        public string VatNumber { get; set; }
        public Address MailAddress { get; set; }
        public Address StreetAddress { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string WebsiteUrl { get; set; }
        public DateTimeOffset LastChanged { get; internal set; }
        public DateTime LockDate { get; internal set; }
        public long? SalesAccountCode { get; internal set; }
        public long? VatExemptSalesAccountCode { get; internal set; }
        public bool IsVatRegistered { get; internal set; }
        public bool IsVatCompensationEnabled { get; internal set; }
        public VatPeriod VatPeriod { get; internal set; }
        public Months FinancialYearEndMonth { get; internal set; }
        public bool IsAgricultureClient { get; internal set; }
        public AgricultureDepartment? DefaultAgricultureDepartment { get; internal set; }
    }
}

namespace GoApi.Client
{
	/// <summary>
	/// Calls the client auth endpoint without an IAuthorization. Each request uses a new
	/// OAuthClient.
	/// </summary>
	public class ClientAuthService
	{
	    private readonly Uri baseUri;

		[Obsolete("Please use a constructor specifying the endpoint mode")]
		public ClientAuthService(Uri baseUri)
		{
			this.baseUri = baseUri;
		}

		public ClientAuthService(Core.Global.Settings.Host host)
		{
			baseUri = host.GetEndPoint(Core.Global.Settings.EndPoints.ClientAuthApi);
		}

		/// <summary>
		/// Creates a temporary url for a user that allows the user to log into GoApi on your behalf. 
		/// </summary>
		/// <param name="applicationKey">The application key that identifies the application</param>
		/// <param name="callbackUri">URI that the login page is browsing to</param>
		/// <returns>A temporary url valid for 5 minutes</returns>
		public ClientAuthTemporaryUrlDto CreateTemporaryUrl(Guid applicationKey, Uri callbackUri)
		{
			// Sends no organization number and no redirect URI.
			return CreateTemporaryUrl(applicationKey, null, callbackUri, null);
		}

        /// <summary>
		/// Creates a temporary url for a user that allows the user to log into GoApi on your behalf. 
		/// </summary>
		/// <param name="applicationKey">The application key that identifies the application</param>
		/// <param name="callbackUri">URI that the login page is browsing to</param>
		/// <param name="redirectUri">URI to redirect browser to when login process is complete.</param>
		/// <returns>A temporary url valid for 5 minutes</returns>
		public ClientAuthTemporaryUrlDto CreateTemporaryUrl(Guid applicationKey, Uri callbackUri, Uri redirectUri)
        {
            // Sends no organization number.
            return CreateTemporaryUrl(applicationKey, null, callbackUri, redirectUri);
        }

		/// <summary>
		/// Creates a temporary url for a user that allows the user to log into GoApi on your behalf. 
		/// </summary>
		/// <param name="applicationKey">The application key that identifies the application</param>
		/// <param name="clientOrganizationNo">The organization number of the client (Only used when the emulation requires setting the accounting client, e.g. Flex)</param>
		/// <param name="callbackUri">URI that the login page is browsing to</param>
		/// <param name="redirectUri">URI to redirect browser to when login process is complete.</param>
		/// <returns>A temporary url valid for 5 minutes</returns>
		public ClientAuthTemporaryUrlDto CreateTemporaryUrl(Guid applicationKey, string clientOrganizationNo, Uri callbackUri, Uri redirectUri)
		{
			// The sync wrapper runs the async call on the thread pool and blocks. Failures surface
			// wrapped in an AggregateException.
			var task = Task.Run(() => CreateTemporaryUrlAsync(applicationKey, clientOrganizationNo, callbackUri, redirectUri));
			Task.WaitAll(task);
			return task.Result;
		}

	    /// <summary>
		/// Creates a temporary url for a user that allows the user to log into GoApi on your behalf. 
		/// </summary>
		/// <param name="applicationKey">The application key that identifies the application</param>
		/// <param name="callbackUri">URI that the login page is browsing to</param>
		/// <returns>A temporary url valid for 5 minutes</returns>
		public async Task<ClientAuthTemporaryUrlDto> CreateTemporaryUrlAsync(Guid applicationKey, Uri callbackUri)
		{
			// Sends no organization number and no redirect URI.
			return await CreateTemporaryUrlAsync(applicationKey, null, callbackUri, null);
		}

		/// <summary>
		/// Creates a temporary url for a user that allows the user to log into GoApi on your behalf. 
		/// </summary>
		/// <param name="applicationKey">The application key that identifies the application</param>
		/// <param name="callbackUri">URI that the login page is browsing to</param>
		/// <param name="redirectUri">URI to redirect browser to when login process is complete.</param>
		/// <returns>A temporary url valid for 5 minutes</returns>
		public async Task<ClientAuthTemporaryUrlDto> CreateTemporaryUrlAsync(Guid applicationKey, Uri callbackUri, Uri redirectUri)
		{
			return await CreateTemporaryUrlAsync(applicationKey, null, callbackUri, redirectUri);
		}

		/// <summary>
		/// Creates a temporary url for a user that allows the user to log into GoApi on your behalf. 
		/// </summary>
		/// <param name="applicationKey">The application key that identifies the application</param>
		/// <param name="clientOrganizationNo">The organization number of the client (Only used when the emulation requires setting the accounting client, e.g. Flex)</param>
		/// <param name="callbackUri">URI that the login page is browsing to</param>
		/// <param name="redirectUri">URI to redirect browser to when login process is complete.</param>
		/// <returns>A temporary url valid for 5 minutes</returns>
		public async Task<ClientAuthTemporaryUrlDto> CreateTemporaryUrlAsync(Guid applicationKey, string clientOrganizationNo, Uri callbackUri, Uri redirectUri)
        {
	        // Only the callback URI is required. A null organization number or redirect URI is
	        // still serialized, as a JSON null.
	        if (callbackUri == null)
	        {
		        throw new System.ArgumentException("Missing Callback Uri", nameof(callbackUri));
	        }

	        var clientAuthTemporaryUrlRequestDto = new ClientAuthTemporaryUrlRequestDto
	        {
		        ApplicationKey = applicationKey,
		        ClientOrganizationNo = clientOrganizationNo,
		        CallbackUri = callbackUri,
		        RedirectUri = redirectUri
	        };

	        var requestBody = Newtonsoft.Json.JsonConvert.SerializeObject(clientAuthTemporaryUrlRequestDto);
            var client = new Core.OAuth.OAuthClient();
	        // The method name becomes a path segment resolved against baseUri. If baseUri lacks a
	        // trailing slash, its last segment is replaced instead of extended.
	        var createTemporaryUrl = new Uri(baseUri, nameof(CreateTemporaryUrl));
			var result = JsonHelper.GetApiResultObject(await client.DownloadUri(createTemporaryUrl, requestBody,
				"application/json", System.Net.Http.HttpMethod.Post, timeOut:TimeSpan.FromMinutes(5)));
			// Throws on an unsuccessful API result, so Data is deserialized only after success.
			DataService.EnsureApiSuccessResult(result);

			return Newtonsoft.Json.JsonConvert.DeserializeObject<ClientAuthTemporaryUrlDto>(result.Data);
		}

        [ApiDocsIgnore]
        public Dtos.ClientOnboardingDto RetrieveClientDataFromSessionId(Guid applicationKey, string sessionId)
		{
            // Blocks on the async call; errors arrive as an AggregateException.
            var task = Task.Run(() => RetrieveClientDataFromSessionIdAsync(applicationKey, sessionId));
            Task.WaitAll(task);
            return task.Result;
        }

        [ApiDocsIgnore]
        public async Task<Dtos.ClientOnboardingDto> RetrieveClientDataFromSessionIdAsync(Guid applicationKey, string sessionId)
        {
            // Guid.Empty counts as a missing application key.
            if (applicationKey == Guid.Empty)
            {
                throw new ArgumentException("ApplicationKey is mandatory");
            }

            // Null, empty or whitespace-only session ids are all rejected.
            if (string.IsNullOrWhiteSpace(sessionId))
            {
                throw new ArgumentException("SessionId is mandatory");
            }

            var clientOnboardingRequestDto = new Dtos.ClientOnboardingRequestDto
            {
                ApplicationKey = applicationKey,
                SessionId = sessionId
            };

            var requestBody = Newtonsoft.Json.JsonConvert.SerializeObject(clientOnboardingRequestDto);
            var client = new Core.OAuth.OAuthClient();
            // As above, the method name is the path segment resolved against baseUri.
            var retrieveClientDataUri = new Uri(baseUri, nameof(RetrieveClientDataFromSessionId));
            var result = JsonHelper.GetApiResultObject(await client.DownloadUri(retrieveClientDataUri, requestBody,
                "application/json", System.Net.Http.HttpMethod.Post, timeOut: TimeSpan.FromMinutes(5)));
            DataService.EnsureApiSuccessResult(result);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<Dtos.ClientOnboardingDto>(result.Data);
        }
	}

	/// <summary>
	/// ValidUntil is the expiry reported by the server for TemporaryUrl.
	/// </summary>
	public class ClientAuthTemporaryUrlDto
	{
	    public string TemporaryUrl { get; set; }
		public DateTimeOffset ValidUntil { get; set; }
	}

    /// <summary>
    /// Request body for CreateTemporaryUrl. Property names follow Newtonsoft's default
    /// serialization.
    /// </summary>
    public class ClientAuthTemporaryUrlRequestDto
    {
	    public Guid ApplicationKey { get; set; }
	    public string ClientOrganizationNo { get; set; }
	    public Uri CallbackUri { get; set; }
        public Uri RedirectUri { get; set; }
    }
}
