/*
 * Runs one job part that copies a historian tag's recent points into a datasource. Execute reads
 * the job part's JSON config and builds a window of the last UpdatePolicyInterval days ending now.
 * It asks CalvelixHistorianApi for the tag's points in that window, converts them with
 * CalvelixConverter, and replaces the datasource's values for the same window through
 * BatchReplace. Progress and outcome go to the job part logger, and start and completion also go
 * to the backend logger.
 */
using System;
using System.Threading.Tasks;
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Connector.Common.Extensions;
using PelneNo.Connector.Common.JobConfig;
using PelneNo.Jobs.Calvelix.HistorianData.Model;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PelneNo.Jobs.Calvelix.HistorianData.JobParts;

public class HistorianTagDataJobPart
{
    private readonly HistorianConfig _config;
    private readonly ILogger _logger;
    private readonly PublicApiVersion1 _api;
    private readonly JobPart _jobPart;
    private readonly JobPartLogger _jobPartLogger;

    public HistorianTagDataJobPart(HistorianConfig config, ILogger backendLogger, JobLogger jobLogger, PublicApiVersion1 api, JobPart jobPart)
    {
        _config = config;
        _logger = backendLogger;
        _api = api;
        _jobPart = jobPart;
        _jobPartLogger = jobLogger.CreateJobPartLogger(jobPart);
    }

    public async Task Execute()
    {
        await _jobPartLogger.Started();

        try
        {
            _logger.LogInformation("Start processing jobPart :" + _jobPart.Name);

            var jobConfig = JsonConvert.DeserializeObject<HistorianTagDataJobConfig>(_jobPart.Config);
            // A config that deserializes to null stops the run here; the catch below records it
            // and marks the job part failed.
            if (jobConfig == null) { throw new ApplicationException("JobPart config is missing or invalid"); }

            var to = DateTime.UtcNow;
            // An UpdatePolicyInterval of 7 reads and replaces the last seven days; 0 makes from
            // equal to, an empty window.
            var from = to.AddDays(-jobConfig.UpdatePolicyInterval);

            var request = new HistorianTagRequest
            {
                Source = jobConfig.Source,
                Tag = jobConfig.Tag,
                StartTime = from.ConvertFromUtcToTimeZone(jobConfig.TimeZone).ToIsoString(),
                EndTime = to.ConvertFromUtcToTimeZone(jobConfig.TimeZone).ToIsoString(),
            };
            await _jobPartLogger.Information($"Reading tag {request.Tag} from {request.StartTime} to {request.EndTime} ({jobConfig.TimeZone})");

            var historianApi = new CalvelixHistorianApi(_config, _logger);
            var response = await historianApi.GetTagData(request);
            var dataValues = CalvelixConverter.TagDataSerieToDataValue(response.Data, jobConfig);

            // BatchReplace gets the UTC from and to DateTimes, not the zone-converted strings sent
            // to the historian.
            await _api.DataValues.BatchReplace(jobConfig.DataSourceId, dataValues, from, to);

            _logger.LogInformation("COMPLETED processing jobPart :" + _jobPart.Name);
            await _jobPartLogger.Success($"Added or updated ({dataValues.Count}) values for datasource:{jobConfig.DataSourceId} from: {from.ToIsoString()}, to: {to.ToIsoString()} (UTC)");
            await _jobPartLogger.Finished();
        }
        catch (Exception ex)
        {
            // Any failure, including an HttpRequestException from the API, is recorded on the job
            // part and not rethrown, so Execute returns normally to its caller.
            await _jobPartLogger.Error("HistorianTagDataJobPart, see error log", ex);
            await _jobPartLogger.Failed();
        }
    }
}
