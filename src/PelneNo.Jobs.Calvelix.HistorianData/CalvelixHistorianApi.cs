/*
 * Wraps the historian HTTP endpoint that returns tag data. A caller passes one or more
 * HistorianTagRequest records, which are posted together as a single JSON list to
 * api/opcdata/query. A success response body is deserialized into a HistorianTagResponse. Any
 * other status is logged and turned into an ApplicationException, so callers see either a result
 * or an exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PelneNo.Api.Model.Extensions;
using PelneNo.Connector.Common.JobConfig;
using PelneNo.Jobs.Calvelix.HistorianData.Model;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PelneNo.Jobs.Calvelix.HistorianData;

public class CalvelixHistorianApi
{
    private readonly HttpClient _httpClient;
    private readonly ILogger _logger;


    /// <summary>
    /// Fails fast when BaseUrl is blank, logging first so the cause shows up in the job log as well
    /// as in the exception.
    /// </summary>
    public CalvelixHistorianApi(HistorianConfig config, ILogger logger)
    {
        _logger = logger;

        if (string.IsNullOrWhiteSpace(config.BaseUrl))
        {
            _logger.LogError("Historian BaseUrl is null!");
            throw new ArgumentNullException("BaseUrl");
        }

        // Each instance owns its own HttpClient, and every call made through this instance reuses
        // it.
        _httpClient = new HttpClient();
        // Relative request paths resolve against this address under Uri rules, so a base path
        // without a trailing slash loses its last segment.
        _httpClient.BaseAddress = new Uri(config.BaseUrl);
    }

    /// <summary>
    /// Gets a single tag data
    /// </summary>
    /// <param name="singleReq"></param>
    /// <returns></returns>
    public Task<HistorianTagResponse> GetTagData(HistorianTagRequest singleReq)
    {
        // The endpoint always takes a list, so a single request is wrapped in a one-element list
        // and sent through the list overload.
        List<HistorianTagRequest> requestList =
        [
            singleReq
        ];

        return GetTagData(requestList);
    }

    /// <summary>
    /// Gets a list of tag data
    /// </summary>
    /// <param name="req"></param>
    /// <returns></returns>
    /// <exception cref="ApplicationException"></exception>
    public async Task<HistorianTagResponse> GetTagData(List<HistorianTagRequest> req)
    {
        var httpRequestBody = req.AsJson();

        //Post to httpclient url /api/opcdata/query
        var response = await _httpClient.PostAsync("api/opcdata/query", httpRequestBody);

        //check response code
        if (response.IsSuccessStatusCode)
        {
            //deserialize to our object
            return await DeSerializePayload<HistorianTagResponse>(response);
        }
        else
        {
            // HandleError always throws, so the null return below is not reached when the status
            // is an error.
            await HandleError(response);
        }

        return null;
    }

    #region private

    /// <summary>
    /// Reads the whole body as a string and parses it with Json.NET; a body containing only "null"
    /// yields the type's default value.
    /// </summary>
    private async Task<TResult> DeSerializePayload<TResult>(HttpResponseMessage response)
    {
        var responseBody = await response.Content.ReadAsStringAsync();

        return JsonConvert.DeserializeObject<TResult>(responseBody);
    }

    /// <summary>
    /// The request URI may be missing from the response, in which case the message shows an empty
    /// URI.
    /// </summary>
    private async Task HandleError(HttpResponseMessage response)
    {
        var uri = response.RequestMessage?.RequestUri;
        var errMsg = $"Error when calling {uri}, StatusCode: {response.StatusCode}, msg: {response.ReasonPhrase}";

        var respStr = await response.Content.ReadAsStringAsync();

        if (_logger != null)
        {
            _logger.LogError(errMsg);
            if (!string.IsNullOrWhiteSpace(respStr))
            {
                _logger.LogError(respStr);
            }
        }

        // The exception carries the server's response body when there is one, since it is usually
        // more specific than the status text.
        throw new ApplicationException(string.IsNullOrWhiteSpace(respStr) ? errMsg : respStr);
    }

    #endregion
}
