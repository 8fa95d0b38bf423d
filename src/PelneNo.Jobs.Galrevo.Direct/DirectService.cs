/*
 * Wraps an HTTP API for one configured location. The constructor picks that location's settings
 * from the master config and builds an HttpClient on its base address. Connect fetches an app-only
 * token through MSAL and stores it as the Bearer header. The two Get methods then issue GET
 * requests with the shift query string and parse the JSON bodies with Newtonsoft. Connect must run
 * before the Get calls, or requests go out without the token. DirectTestService implements the
 * same interface from embedded JSON resources, with no HTTP.
 */
using PelneNo.Connector.Common.JobConfig;
using PelneNo.Jobs.Galrevo.Direct.JobParts;
using PelneNo.Jobs.Galrevo.Direct.Model;
using Microsoft.Extensions.Logging;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace PelneNo.Jobs.Galrevo.Direct
{
    public class DirectService : IDirectService, IDisposable
    {

        HttpClient _httpClient;
        private readonly GalrevoDirectLocationConfig config;
        private readonly ProducedJobPartConfig jobConfig;
        private readonly ILogger _logger;

        public DirectService(GalrevoDirectConfig masterConfig, ProducedPerResourceJobConfig jobConfig, ILogger logger)
        {
            _logger = logger;
            // Location names are compared without regard to case, and if several entries match,
            // the first one wins.
            config = masterConfig.Locations.Where(l => l.Location.ToLower() == jobConfig.Location.ToLower()).FirstOrDefault();

            // No entry matched the job's location, so the count of configured locations is logged
            // to help spot a config mismatch before the constructor throws.
            if (config == null)
            {
                _logger.LogError("Number of Locations in masterconfig:" + masterConfig.Locations.Count);
                _logger.LogError("Missing location config for: " + jobConfig.Location);
                throw new ArgumentNullException("Location");
            }
            // ApiUrl is required because it becomes the client's BaseAddress, which the relative
            // paths in the Get methods resolve against.
            if (string.IsNullOrWhiteSpace(config.ApiUrl))
            {
                _logger.LogError("ApiUrl is null!");
                throw new ArgumentNullException("ApiUrl");
            }

            HttpClientHandler httpClientHandler = new HttpClientHandler();
            httpClientHandler.ClientCertificateOptions = ClientCertificateOption.Manual;
            _logger.LogInformation("Setting opp HttClient for location: " + config.Location);
            _logger.LogInformation("Setting opp HttClient with scope " + config.Scope);
            // The relative request paths resolve by standard Uri rules, so a path in ApiUrl keeps
            // its last segment only if it ends with a slash.
            _httpClient = new HttpClient(httpClientHandler)
            {
                BaseAddress = new Uri(config.ApiUrl)
            };
        }

        /// <summary>
        /// HttpClient built over a handler disposes that handler too by default, so this releases
        /// both.
        /// </summary>
        public void Dispose() => _httpClient.Dispose();

        public async Task Connect()
        {

            // A new confidential client is built on every call, asking for a token for the single
            // configured scope; MSAL throws on failure instead of returning null.
            var result = await ConfidentialClientApplicationBuilder
                .Create(config.ClientId)
                .WithAuthority(config.Authority)
                .WithClientSecret(config.ClientSecret)
                .Build()
                .AcquireTokenForClient(new string[] { config.Scope })
                .ExecuteAsync();

            // On a null result the Authorization header keeps whatever value it had before.
            if (result != null)
            {
                _logger.LogInformation("AuthResult recieved UniqueId: " + result.UniqueId);
                // Setting it on DefaultRequestHeaders makes every later request on this client
                // carry the token.
                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", result.AccessToken);
            }
            else
            {
                _logger.LogInformation("Failed to authenticate. AuthResult null");
            }
        }

        public async Task<ProducedPrShiftResult?> GetProducedPrShift(DateWithShiftRequest request)
        {
            // A non-success status goes to HandleError, which always throws, so callers get an
            // exception rather than null for HTTP errors.
            var response = await _httpClient.GetAsync($"GetProducedPerResourceOnShift?{request.GetQueryParams()}");
            if (response.IsSuccessStatusCode)
            {
                return await DeserializePayload<ProducedPrShiftResult>(response);
            }
            await HandleError(response);
            return null;

        }

        public async Task<ProducedByMachinePrShiftResult?> GetProducedByMachinePrShift(DateWithShiftRequest request)
        {
            // Same flow as GetProducedPrShift, but against the per-machine endpoint and result
            // type.
            var response = await _httpClient.GetAsync($"GetProducedPerMachineOnShift?{request.GetQueryParams()}");
            if (response.IsSuccessStatusCode)
            {
                return await DeserializePayload<ProducedByMachinePrShiftResult>(response);
            }
            await HandleError(response);
            return null;
        }

        /// <summary>
        /// A body of JSON null yields null, and JSON properties that are absent leave the model's
        /// defaults in place.
        /// </summary>
        private async Task<TResult> DeserializePayload<TResult>(HttpResponseMessage response)
        {
            var responseBody = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<TResult>(responseBody);
        }

        /// <summary>
        /// Builds a message from the request URI, status code and reason phrase. The response body,
        /// when not blank, is logged separately and used as the exception message in place of that
        /// summary.
        /// </summary>
        private async Task HandleError(HttpResponseMessage response)
        {
            var url = response.RequestMessage?.RequestUri;
            var errorBody = $"Error when calling {url}, StatusCode: {response.StatusCode}, msg: {response.ReasonPhrase}";
            var failDetails = await response.Content.ReadAsStringAsync();
            bool hasFailureDetails = !string.IsNullOrWhiteSpace(failDetails);
            if (_logger != null)
            {
                _logger.LogError(errorBody);
                if (hasFailureDetails)
                {
                    _logger.LogError(failDetails);
                }
            }
            throw new ApplicationException(hasFailureDetails ? failDetails : errorBody);
        }
    }


    /// <summary>
    /// Connect loads both embedded JSON resources into the fields, and the Get methods ignore the
    /// request and return copies of that data, so Connect must run first.
    /// </summary>
    internal class DirectTestService : IDirectService
    {
        ProducedPrShiftResult? items;
        ProducedByMachinePrShiftResult? machineItems;
        public Task Connect()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resourceName = "PelneNo.Job.Galrevo.Direct.TestData.GetProducedPerResourceOnShift.json";
            string machineResource = "PelneNo.Job.Galrevo.Direct.TestData.GetProducedPrMachineOnShift.json";
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                var data = reader.ReadToEnd();
                items = JsonConvert.DeserializeObject<ProducedPrShiftResult>(data);
            }
            using (var stream = assembly.GetManifestResourceStream(machineResource))
            using (var reader = new StreamReader(stream))
            {
                var data = reader.ReadToEnd();
                machineItems = JsonConvert.DeserializeObject<ProducedByMachinePrShiftResult>(data);
            }
            return Task.CompletedTask;
        }

        public Task<ProducedPrShiftResult?> GetProducedPrShift(DateWithShiftRequest request)
        {
            // Each item is copied into a new object so callers that change the returned results do
            // not alter the loaded test data.
            var resources = items.Resources.Select(i => new ProducedPrShift()
            {
                Defective = i.Defective,
                Defective2 = i.Defective2,
                Number = i.Number,
                Number2 = i.Number2,
                Resource = i.Resource,
                SubResource = i.SubResource
            }).ToList();
            return Task.FromResult(new ProducedPrShiftResult() { Resources = resources });

        }

        public Task<ProducedByMachinePrShiftResult?> GetProducedByMachinePrShift(DateWithShiftRequest request)
        {
            var machines = machineItems.Machines.Select(i => new ProducedByMachinePrShift()
            {
                Defective = i.Defective,
                Defective2 = i.Defective2,
                Number = i.Number,
                Number2 = i.Number2,
                Machine = i.Machine,
            }).ToList();

            return Task.FromResult(new ProducedByMachinePrShiftResult() { Machines = machines });
        }
    }
}
