/*
 * Gives every endpoint class a shared HttpClient, an optional logger and a base path, along with
 * the GET, deserialize and error steps they repeat. GetResponseAndHandleError sends a GET and, on
 * success, reads the body as a string and deserializes it with Newtonsoft.Json. Otherwise
 * HandleError logs the method, URI, status and body, and throws when asked.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PelneNo.Api.Model.Clients
{
    public abstract class ApiEndpointBase
    {
        protected HttpClient Client { get; }
        protected ILogger Logger { get; }
        protected string BasePath { get; }

        protected ApiEndpointBase(HttpClient client, ILogger logger, string basePath)
        {
            Client = client;
            Logger = logger;
            BasePath = basePath;
        }

        protected async Task<T> GetResponseAndHandleError<T>(string path)
        {
            var response = await Client.GetAsync(path);
            if (response.IsSuccessStatusCode)
                return await DeserializePayload<T>(response);

            await HandleError(response, true);
            // This line is reached only if HandleError did not throw; with the flag passed as true
            // it throws, so callers get an exception rather than default.
            return default;
        }

        protected async Task<T> DeserializePayload<T>(HttpResponseMessage response)
        {
            var content = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(content);
        }

        /// <summary>
        /// Logs an error answer; throws it as an HttpRequestException when throwException is set.
        /// </summary>
        protected async Task HandleError(HttpResponseMessage response, bool throwException = false)
        {
            var content = await response.Content.ReadAsStringAsync();
            var message = $"{response.RequestMessage?.Method} {response.RequestMessage?.RequestUri} failed: {(int)response.StatusCode} {response.StatusCode} {content}";
            Logger?.LogError("{Error}", message);

            if (throwException)
                throw new HttpRequestException(message, null, response.StatusCode);
        }
    }
}
