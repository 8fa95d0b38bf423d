using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using GoApi.Core.OData;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace GoApi.Core
{
    /// <summary>
    /// Base class for all GoApi Framework's Data services that are responsible for 
    /// interacting with specific API endpoints and requires specific authorization protocol
    /// </summary>
    public abstract class DataService
    {
        /// <summary>
        /// With this constructor BaseUri stays null, and resolving against a null base throws
        /// ArgumentNullException. A derived class using it must override BaseUri before any URI is
        /// built.
        /// </summary>
        protected DataService(IAuthorizedHttpClientFactory authorization)
        {
            Authorization = authorization;
        }

        protected DataService(IAuthorizedHttpClientFactory authorization, Uri baseUri)
        {
            Authorization = authorization;
            BaseUri = baseUri;
        }

        protected IAuthorizedHttpClientFactory Authorization { get; }

        protected virtual Uri BaseUri { get; }

        /// <summary>
        /// Creates a URI for specific API method name using the BaseUri as the base path. If 
        /// optional form parameters are supplied, URI query part will be built.
        /// </summary>
        /// <param name="apiMethodName">The name of the API method URI to build.</param>
        /// <param name="parameters">Optional form parameters that specify additional arguments
        /// to be used in the URI query part, e.g. "parameter1=value1&amp;parameter2=value2".</param>
        /// <returns>Constructed URI for specified API method name.</returns>
        protected Uri GetMethodUri(string apiMethodName, NameValueCollection parameters = null)
        {
            // This uses standard relative resolution. A base path of /api/v1 with "items" gives
            // /api/items, while /api/v1/ gives /api/v1/items, so the trailing slash on BaseUri
            // matters.
            Uri methodUri = new Uri(BaseUri, apiMethodName ?? "");
            if (parameters != null)
            {
                methodUri = AppendQueryParameters(methodUri, parameters);
            }
            return methodUri;
        }

        /// <summary>
        /// Appends a collection of user query parameters to the supplied URI, e.g. 
        /// "parameter1=value1&amp;parameter2=value2".
        /// </summary>
        /// <param name="uri">The URI to append the query parameters to.</param>
        /// <param name="parameters">The query parameters to build.</param>
        /// <returns>A new URI from the specified URI and query parameters.</returns>
        protected Uri AppendQueryParameters(Uri uri, NameValueCollection parameters)
        {
            // Keys are not encoded, and values are URL-encoded with spaces as '+'. A key holding
            // several values sends them comma-joined. Example: a="x y", b="1" gives a=x+y&b=1, and
            // an empty collection leaves a bare '?'.
            string queryStringParameters = string.Join(
                separator: "&",
                values: parameters.AllKeys.Select(i => i + "=" + HttpUtility.UrlEncode(parameters[i])));
            // A reference starting with '?' keeps the path and replaces any query already on uri.
            return new Uri(uri, "?" + queryStringParameters);
        }

        /// <summary>
        /// Calls a specified API method through an HTTP GET request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected T Get<T>(string apiMethodName, NameValueCollection queryParameters = null)
        {
            return this.CallApiMethod<T>(HttpMethod.Get, apiMethodName, null, queryParameters);
        }

        /// <summary>
        /// Asynchronously calls a specified API method through an HTTP GET request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when reponse is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiValidationException">Thrown when the server reports a validation failure.</exception>
        protected virtual async Task<T> GetAsync<T>(string apiMethodName, NameValueCollection queryParameters = null)
        {
            return await this.CallApiMethodAsync<T>(HttpMethod.Get, apiMethodName, null, queryParameters);
        }

        /// <summary>
        /// Calls a specified API method and serializes specified parameters through an HTTP POST request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected T Post<T>(string apiMethodName, object parameters, NameValueCollection queryParameters = null)
        {
            return this.CallApiMethod<T>(HttpMethod.Post, apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Asynchronously calls a specified API method and serializes specified parameters through an HTTP POST request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when reponse is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiValidationException">Thrown when the server reports a validation failure.</exception>
        protected virtual async Task<T> PostAsync<T>(string apiMethodName, object parameters, NameValueCollection queryParameters = null)
        {
            return await this.CallApiMethodAsync<T>(HttpMethod.Post, apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Calls a specified API method and serializes specified parameters through an HTTP PUT request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected T Put<T>(string apiMethodName, object parameters, NameValueCollection queryParameters = null)
        {
            return this.CallApiMethod<T>(HttpMethod.Put, apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Asynchronously calls a specified API method and serializes specified parameters through an HTTP PUT request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when reponse is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiValidationException">Thrown when the server reports a validation failure.</exception>
        protected virtual async Task<T> PutAsync<T>(string apiMethodName, object parameters, NameValueCollection queryParameters = null)
        {
            return await this.CallApiMethodAsync<T>(HttpMethod.Put, apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Calls a specified API method and serializes specified parameters through an HTTP PATCH request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected T Patch<T>(string apiMethodName, object parameters, NameValueCollection queryParameters = null)
        {
            return this.CallApiMethod<T>(new HttpMethod("PATCH"), apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Asynchronously calls a specified API method and serializes specified parameters through an HTTP PATCH request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when response is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiValidationException">Thrown when the server reports a validation failure.</exception>
        protected virtual async Task<T> PatchAsync<T>(string apiMethodName, object parameters, NameValueCollection queryParameters = null)
        {
            return await this.CallApiMethodAsync<T>(new HttpMethod("PATCH"), apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Calls a specified API method through an HTTP DELETE request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected T Delete<T>(string apiMethodName, object parameters = null, NameValueCollection queryParameters = null)
        {
            return this.CallApiMethod<T>(HttpMethod.Delete, apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Asynchronously calls a specified API method through an HTTP DELETE request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="apiMethodName">The API method name</param>
        /// <param name="parameters">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when reponse is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiValidationException">Thrown when the server reports a validation failure.</exception>
        protected virtual async Task<T> DeleteAsync<T>(string apiMethodName, object parameters = null, NameValueCollection queryParameters = null)
        {
            return await this.CallApiMethodAsync<T>(HttpMethod.Delete, apiMethodName, parameters, queryParameters);
        }

        /// <summary>
        /// Calls a specified API method through an HTTP request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="httpMethod">The HTTP method to use for the method call</param>
        /// <param name="apiMethodName">The name of the API method.</param>
        /// <param name="content">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected T CallApiMethod<T>(HttpMethod httpMethod, string apiMethodName, object content,
                                        NameValueCollection queryParameters = null)
        {
            try
            {
                // Running the async call on the thread pool keeps it off the caller's
                // synchronization context, so blocking on it here does not deadlock that context.
                var retVal = Task.Run(() => this.CallApiMethodAsync<T>(httpMethod, apiMethodName, content, queryParameters));
                Task.WaitAll(retVal);
                return retVal.Result;
            }
            catch (AggregateException e)
            {
                // A single failure is rethrown as its innermost exception, so callers can catch
                // ApiException types directly. Several failures keep the AggregateException.
                if (e.InnerException != null && e.InnerExceptions.Count == 1)
                {
                    throw e.InnerException.GetBaseException();
                }
                throw;
            }
        }

        /// <summary>
        /// Calls a specified API method through an HTTP request.
        /// </summary>
        /// <typeparam name="T">Returned type</typeparam>
        /// <param name="httpMethod">The HTTP method to use for the method call</param>
        /// <param name="apiMethodName">The name of the API method.</param>
        /// <param name="content">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when reponse is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiValidationException">Thrown when the server reports a validation failure.</exception>
        protected virtual async Task<T> CallApiMethodAsync<T>(HttpMethod httpMethod, string apiMethodName, object content,
                                        NameValueCollection queryParameters = null)
        {
            // Status-code checks and throttling retries happen inside this call, before the body
            // is read.
            var responseMessage = await CallApiMethodAsync(httpMethod, apiMethodName, content, queryParameters);
            var text = await responseMessage.Content.ReadAsStringAsync();
            // An empty body skips every ApiResult check and returns default(T). This includes a
            // 500 response, which EnsureSuccessStatusCode lets through.
            if (string.IsNullOrEmpty(text))
            {
                return default(T);
            }

            var apiResult = JsonHelper.GetApiResultObject(text);

            // This must run before Data is deserialized, so a failed result surfaces as a typed
            // exception rather than a partly built object.
            EnsureApiSuccessResult(apiResult);

            T returnedObject;

            if (!string.IsNullOrWhiteSpace(apiResult.Data)) // new way
            {
                returnedObject = JsonHelper.Deserialize<T>(apiResult.Data);
                // Snapshot right after deserializing, so change tracking starts from the state the
                // server returned.
                SnapshotDataObjects(returnedObject); // Make a snapshot to track changes
            }
            else if (typeof(T).IsAssignableFrom(typeof(ApiResult))) // old way dynamically building an ApiResult
            {
                // This is reached only when T is ApiResult or one of its base types or interfaces,
                // including object. The whole envelope is then deserialized as T.
                returnedObject = JsonHelper.Deserialize<T>(text);
            }
            else
            {
                // Any other T with no Data ends here, even when Success was true.
                throw new ApiException("No data returned from server)");
            }

            return returnedObject;
        }

        /// <summary>
        /// Asynchronously calls a specified API method and serializes it's data through an HTTP GET request.
        /// </summary>
        /// <typeparam name="T">Type of object contained in the returned result</typeparam>
        /// <param name="apiMethodName">Relative URI for the API method</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>A task that represents the result of the operation</returns>
        /// <exception cref="ApiAuthenticationException">Thrown when response is unauthorized.</exception>
        /// <exception cref="ApiAccessDeniedException">Thrown when response is Forbidden.</exception>
        /// <exception cref="ThrottledApiException">Thrown when response is throttled by the server.</exception>
        /// <exception cref="ApiException">Thrown when the method call fails.</exception>
        protected virtual async Task<IODataResult<T>> GetODataResultAsync<T>(string apiMethodName, NameValueCollection queryParameters = null)
        {
            var responseMessage = await CallApiMethodAsync(HttpMethod.Get, apiMethodName, null, queryParameters);
            var text = await responseMessage.Content.ReadAsStringAsync();
            if (string.IsNullOrEmpty(text))
            {
                // An empty body yields an empty page rather than an error, the same as a
                // successful result with no Data.
                return new PagedApiResult<T>();
            }

            var apiResult = JsonHelper.GetApiResultObject(text);


            EnsureApiSuccessResult(apiResult);

            if (!string.IsNullOrWhiteSpace(apiResult.Data))
            {
                // Deserializing and snapshotting run on the thread pool, which keeps large pages
                // off the caller's context.
                var result = await Task.Run(() => JsonHelper.Deserialize<List<T>>(apiResult.Data));

                // Make a snapshot of all returned items to track changes
                await Task.Run(() => SnapshotDataObjects(result));

                // A missing Count becomes 0, while the page still holds the deserialized items.
                return new PagedApiResult<T>(result, (int)apiResult.Count.GetValueOrDefault());
            }
            return new PagedApiResult<T>();
        }

        /// <summary>
        /// Calls a specified API method and returns the result as a stream.
        /// </summary>
        /// <param name="httpMethod">The HTTP method to use for the method call</param>
        /// <param name="apiMethodName">The name of the API method.</param>
        /// <param name="content">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected Stream CallApiMethodAsStream(HttpMethod httpMethod, string apiMethodName, object content, NameValueCollection queryParameters = null)
        {
            // Unlike CallApiMethod<T>, failures here stay wrapped in AggregateException.
            var retVal = Task.Run(() => this.CallApiMethodAsStreamAsync(httpMethod, apiMethodName, content, queryParameters));
            Task.WaitAll(retVal);
            return retVal.Result;
        }

        /// <summary>
        /// Calls a specified API method and returns the result as a stream.
        /// </summary>
        /// <param name="httpMethod">The HTTP method to use for the method call</param>
        /// <param name="apiMethodName">The name of the API method.</param>
        /// <param name="content">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        protected async Task<Stream> CallApiMethodAsStreamAsync(HttpMethod httpMethod, string apiMethodName, object content,
                                        NameValueCollection queryParameters = null)
        {
            var responseMessage = await CallApiMethodAsync(httpMethod, apiMethodName, content, queryParameters);
            // The stream reads from the response content, so disposing the response closes it.
            return await responseMessage.Content.ReadAsStreamAsync();
        }

        /// <summary>
        /// Calls a specified API method through an HTTP request and returns a generic http response wrapper message.
        /// </summary>
        /// <param name="httpMethod">The HTTP method to use for the method call</param>
        /// <param name="apiMethodName">The name of the API method.</param>
        /// <param name="content">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="System.AggregateException">Thrown if a technical error occurs. Actual error is AggregateException.InnerException.</exception>
        protected HttpResponseMessage CallApiMethod(HttpMethod httpMethod, string apiMethodName, object content,
                                        NameValueCollection queryParameters = null)
        {
            // Unlike CallApiMethod<T>, failures here stay wrapped in AggregateException.
            var retVal = Task.Run(() => this.CallApiMethodAsync(httpMethod, apiMethodName, content, queryParameters));
            Task.WaitAll(retVal);
            return retVal.Result;
        }

        /// <summary>
        /// Asynchronously Calls a specified API method through an HTTP request and returns a generic http response wrapper message.
        /// </summary>
        /// <param name="httpMethod">The HTTP method to use for the method call</param>
        /// <param name="apiMethodName">The name of the API method.</param>
        /// <param name="content">Optional object that will be serialized to JSON and sent to the API method.</param>
        /// <param name="queryParameters">Optional form URI query parameters</param>
        /// <returns>The result of the API method.</returns>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when response is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiAccessDeniedException">Thrown when response is 403 - forbidden.</exception>
        /// <exception cref="GoApi.Core.ThrottledApiException">Thrown when the server keeps throttling the requests.</exception>
        protected async Task<HttpResponseMessage> CallApiMethodAsync(HttpMethod httpMethod, string apiMethodName, object content,
                                        NameValueCollection queryParameters = null)
        {
            // The URI is built once, so every retry targets the same address.
            Uri uri = GetMethodUri(apiMethodName, queryParameters);
            HttpResponseMessage responseMessage = null;

            var client = await Authorization.GetOrCreateAuthorizedHttpClientAsync();

            // Try multiple times in case of ThrottledApiException
            var random = new Random();

            // A setting of zero or below still allows one request. The value counts all sends, not
            // retries after the first, so a setting of 3 sends at most 3 requests.
            var attempts = Global.Settings.MaxNumberOfRetriesWhenThrottledByTheServer;
            if (attempts <= 0) { attempts = 1; }

            var numberOfRetries = 0;
            while (numberOfRetries < attempts)
            {
                // A new request message is made each attempt, because HttpClient refuses to send
                // the same HttpRequestMessage twice.
                var httpRequestMessage = new HttpRequestMessage(httpMethod, uri)
                {
                    Content = GetStringContentFromObject(content)
                };

                // Check if the derived class has anything custom to add...
                var customHeaders = Authorization.GetCustomRequestHeaders();
                if (customHeaders != null)
                {
                    foreach (var header in customHeaders)
                    {
                        // Headers are re-added to every new message. Content headers such as
                        // Content-Type do not belong in this collection and make Add throw.
                        httpRequestMessage.Headers.Add(header.Key, header.Value);
                    }
                }

                // No cancellation token is passed, so a request runs until the client's own
                // timeout.
                responseMessage = await client.SendAsync(httpRequestMessage, System.Threading.CancellationToken.None);

                // Don't continue retrying if not throttled
                if (responseMessage.StatusCode != HttpStatusCode.TooManyRequests)
                {
                    break;
                }

                // Release the throttled body before retrying so the connection can be reused.
                // Random.Next excludes its upper bound, so each wait is 1 to 4 whole seconds. A
                // wait also follows the last throttled attempt, so 3 attempts can add up to 12
                // seconds.
                DisposeContent(responseMessage);

                // Wait some small random time and then try again...
                await Task.Delay(TimeSpan.FromSeconds(random.Next(1, 5)));
                numberOfRetries++;
            }

            // If the response is still 429 here, every attempt was throttled. Its body is already
            // released, and the check below turns it into ThrottledApiException.
            EnsureSuccessStatusCode(responseMessage);

            return responseMessage;
        }

        /// <summary>
        /// Throws an exception if the call was not successful. Internal server errors are let through.
        /// </summary>
        /// <param name="responseMessage"></param>
        /// <exception cref="GoApi.Core.ApiAuthenticationException">Thrown when response is 401 - unauthorized.</exception>
        /// <exception cref="GoApi.Core.ApiAccessDeniedException">Thrown when response is 403 - forbidden.</exception>
        /// <exception cref="GoApi.Core.ThrottledApiException">Thrown when response is 429 - too many requests.</exception>
        protected void EnsureSuccessStatusCode(HttpResponseMessage responseMessage)
        {
            if (!responseMessage.IsSuccessStatusCode)
            {
                // 401, 403 and 429 become typed exceptions after their bodies are released. 500
                // returns without throwing, so the body can still be read as an ApiResult carrying
                // validation details. Every other failure status falls through to
                // HttpResponseMessage.EnsureSuccessStatusCode, which throws HttpRequestException.
                switch (responseMessage.StatusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        DisposeContent(responseMessage);
                        string uri = responseMessage.RequestMessage?.RequestUri?.ToString() ?? "{unknown}";
                        string reason = (string.IsNullOrWhiteSpace(responseMessage.ReasonPhrase) ? "{unknown}" : responseMessage.ReasonPhrase);
                        throw new ApiAuthenticationException($"Access to the URI {uri} was denied. Reason: {reason}");
                    case HttpStatusCode.TooManyRequests:
                        DisposeContent(responseMessage);
                        throw new ThrottledApiException($"Max number of requests per second exceeded (after {Global.Settings.MaxNumberOfRetriesWhenThrottledByTheServer} retries)");
                    case HttpStatusCode.Forbidden:
                        DisposeContent(responseMessage);
                        // uri and reason were declared in the 401 section. Switch sections share
                        // one scope, so they are only reassigned here.
                        uri = responseMessage.RequestMessage?.RequestUri?.ToString() ?? "{unknown}";
                        reason = (string.IsNullOrWhiteSpace(responseMessage.ReasonPhrase) ? "{unknown}" : responseMessage.ReasonPhrase);
                        throw new ApiAccessDeniedException($"Access to the URI {uri} was denied. Reason: {reason}");
                    case HttpStatusCode.InternalServerError:
                        return;
                }
            }

            responseMessage.EnsureSuccessStatusCode();
        }

        private void DisposeContent(HttpResponseMessage responseMessage)
        {
            // Only the body is released, and the null check covers responses that carry no
            // content.
            responseMessage.Content?.Dispose();
        }

        /// <summary>
        /// This makes a clone of the given object's property values (if given object is a DataObject or list of DataObjects).
        /// </summary>
        /// <param name="entity"></param>
        protected virtual void SnapshotDataObjects(object entity)
        {
            // A List of any DataObject subclass also matches the second branch through IEnumerable
            // covariance. Values that are neither, including null, are left untouched.
            if (entity is DataObject dataObject)
            {
                dataObject.Snapshot();
            }
            else if (entity is IEnumerable<DataObject> dataObjectEnumerable)
            {
                foreach (DataObject item in dataObjectEnumerable)
                {
                    item.Snapshot();
                }
            }
        }

        /// <summary>
        /// Returns a StringContent instance that holds a serialized JSON string of the given contentObject.
        /// If contentObject is null, returns null.
        /// </summary>
        /// <param name="contentObject"></param>
        /// <returns></returns>
        protected StringContent GetStringContentFromObject(object contentObject)
        {
            // No body is sent, as for GET requests.
            if (contentObject == null) return null;

            // A caller-built StringContent is sent as given, keeping its own encoding and media
            // type.
            if (contentObject is StringContent stringContent) 
            { 
                return stringContent; 
            }

            // Any other object goes out as UTF-8 JSON.
            return new StringContent(JsonHelper.Serialize(contentObject), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Validates the succes of the response, throws appropriate exceptions otherwise
        /// </summary>
        /// <param name="apiResult">The API result.</param>
        internal static void EnsureApiSuccessResult(ApiResult apiResult)
        {
            // Checks run from most specific to least: unique constraint, field errors, general
            // validation, then a bare failure. Reordering them changes which exception callers
            // catch when a result matches several.
            if (!apiResult.Success)
            {
                // A null Validation counts as no unique-constraint violation and falls through to
                // the later checks.
                if (apiResult.Validation?.UniqueConstraintException ?? false)
                {
                    throw new ApiUniqueConstraintException(apiResult.Validation.Summary, apiResult.Validation);
                }
                if (apiResult.Validation?.FieldsErrors != null)
                {
                    throw new ApiFieldValidationException(apiResult.Validation.Summary, apiResult.Validation);
                }
                if (apiResult.Validation != null)
                {
                    throw new ApiValidationException(apiResult.Validation.Summary, apiResult.Validation);
                }

                throw new ApiException("The call failed without further details (success == false)");
            }
        }
    }
}
