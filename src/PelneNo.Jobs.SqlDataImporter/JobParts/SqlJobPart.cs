/*
 * Runs one configured import. It parses the job part's JSON mapping, sets a time window from the
 * update policy, loads the data source and its data-list items, runs the SQL query, maps the rows
 * and writes the values in the way the policy selects. All steps run in order inside one try
 * block, so any failure marks only this job part as failed in the job log, without rethrowing.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Connector.Common.JobConfig;
using PelneNo.Connector.Common.Mapping;
using PelneNo.Model;
using PelneNo.Model.Extensions;
using PelneNo.Model.Integration;
using PelneNo.Model.Integration.Sql;
using PelneNo.Model.Jobs;
using PelneNo.Model.KPI.DataTable;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace PelneNo.Jobs.SqlDataImporter.JobParts
{
    public class SqlJobPart
    {


        private readonly SqlConfig _config;
        private readonly ILogger _logger;
        private readonly PublicApiVersion1 _api;
        private readonly ApiInternal _internalApi;
        private readonly JobPart _jobPart;
        private readonly JobPartLogger _jobPartLogger;

        public SqlJobPart(SqlConfig config, ILogger backendLogger, JobLogger jobLogger,
            PublicApiVersion1 api, ApiInternal internalApi, JobPart jobPartDetails)
        {
            _config = config;
            _logger = backendLogger;
            _api = api;
            _internalApi = internalApi;
            _jobPart = jobPartDetails;
            // Each job part gets its own logger created from the shared job logger, so started,
            // success and failure are recorded per part.
            _jobPartLogger = jobLogger.CreateJobPartLogger(jobPartDetails);
        }

        public async Task Execute()
        {
            await _jobPartLogger.Started();

            try
            {
                var mapping = ParseConfig(_jobPart.Config);
                // A null mapping means ParseConfig swallowed a parse error; throwing sends it to
                // the catch below, which marks the part failed.
                if (mapping == null) { throw new ApplicationException("JobPart config is missing or invalid"); }

                await _jobPartLogger.Information($"Jobmapping sucessfully parsed. UpdatePolicy={mapping.UpdatePolicy}");
                var currentDateTimeUtc = DateTime.UtcNow;

                var timePeriodToUpdate = new TimePeriod() { To = currentDateTimeUtc };

                // Only this policy limits how far back the window starts; every other policy uses
                // the fixed early start set below.
                if (mapping.UpdatePolicy == MappingUpdatePolicy.MAXIMUM_VALIDITY_PERIOD)
                {
                    var datePeriodPast = TimePeriodIntegration.GetTimePeriodByPolicy(currentDateTimeUtc,
                        mapping.UpdatePolicyIntervalUnit,
                        mapping.UpdatePolicyInterval);

                    timePeriodToUpdate.From = datePeriodPast.From;
                }
                else
                {
                    timePeriodToUpdate.From = new DateTime(2000, 1, 1);
                }
                // The end always reaches UpdatePolicyIntervalFuture days past now, for example now
                // plus 7 days when it is 7.
                timePeriodToUpdate.To = currentDateTimeUtc.AddDays(mapping.UpdatePolicyIntervalFuture);

                var dataSource = await _api.Datasources.GetDataSource(mapping.DataSourceId);

                var dataLists = new List<DataListMappingContainer>();

                //Getting the dataListItems for all columns with data
                foreach (var element in dataSource.Elements.Where(e => e.Type == "list"))
                {
                    // Items for every list element are loaded up front; the mapper finds these
                    // containers by column and adds newly created items to them while mapping.
                    var result = await _api.Datalists.GetItemsForList(element.DataListId.Value);
                    dataLists.Add(new DataListMappingContainer(
                        element.SourceColumn, element.DataListId.Value, result));
                }

                _logger.LogInformation($"Execute query :" + mapping.SqlQuery);
                // Resolve picks the connection string whose name matches case-insensitively, falls
                // back to the first one, and returns an empty string when the config has none.
                var sqlDataService = new SqlDataService(SqlConnectionStringResolver.Resolve(_config, mapping.SqlConnectionStringName));
                var table = sqlDataService.GetData(mapping.SqlQuery);

                await _jobPartLogger.Information($"Datatable recieved with {table.Rows.Count} records");

                var mapper = new DataRowValueMapper(mapping, dataLists, _api, _logger);

                var result2 = await mapper.MapValues(dataTable: table);

                // Only the window start filters values here. One second of slack keeps a value
                // stamped 23:59:59 when From is 00:00:00 of the next day.
                result2 = result2.Where(v => v.ValueDate >= timePeriodToUpdate.From.AddSeconds(-1)).ToList();

                // Everything stored for the data source is deleted before writing, so values
                // dropped by the filter above are not kept.
                if (mapping.UpdatePolicy == MappingUpdatePolicy.REPLACE_ALL_DATA)
                {
                    _logger.LogInformation("Deleting all values for datasource:" + dataSource.Id.ToString());
                    await _internalApi.DataValues.DeleteAll(dataSource.Id);
                    _logger.LogInformation($"Writing new values({result2.Count}) for datasource:" + dataSource.Id.ToString());
                    await _api.DataValues.WriteDataValues(dataSource.Id, result2);
                }
                else if (mapping.UpdatePolicy == MappingUpdatePolicy.ADD_AND_OVERWRITE_DATA)
                {
                    _logger.LogInformation($"Writing new values({result2.Count}) for datasource:" + dataSource.Id.ToString());
                    await _api.DataValues.WriteDataValues(dataSource.Id, result2);
                }
                else
                {
                    var emptyFilter = new TableParams()
                    {
                        Page = 1,
                        Count = 10000,
                        TimePeriod = timePeriodToUpdate
                    };

                    //add_and_update_changed
                    _logger.LogInformation($"Replace batch. New values({result2.Count}) datasource:{dataSource.Id} from: {timePeriodToUpdate.From.ConvertToUtcString()}, to: {timePeriodToUpdate.To.ConvertToUtcString()}");
                    // Any other policy, including MAXIMUM_VALIDITY_PERIOD, replaces the stored
                    // values between From and To with the mapped ones.
                    await _api.DataValues.BatchReplace(dataSource.Id, result2, timePeriodToUpdate.From, timePeriodToUpdate.To);
                }

                _logger.LogInformation("COMPLETED processing jobPart :" + _jobPart.Name);
                await _jobPartLogger.Success($"Added or update ({result2.Count}) values for datasource:{dataSource.Id} from: {timePeriodToUpdate.From.ConvertToUtcString()}, to: {timePeriodToUpdate.To.ConvertToUtcString()}");
                await _jobPartLogger.Finished();

            }catch(Exception ex)
            {
                // The exception stops here, so SqlJob goes on with its next job part.
                await _jobPartLogger.Error("SqlJobPart, see error log", ex);
                await _jobPartLogger.Failed();
            }
          
        }

        /// <summary>
        /// Returns null instead of throwing when the JSON cannot be deserialized; the caller turns
        /// null into its missing-config error.
        /// </summary>
        private SqlToDataSourceConfig ParseConfig(string config)
        {
            try
            {
                return JsonConvert.DeserializeObject<SqlToDataSourceConfig>(config);
            }
            catch (Exception)
            {
                _logger.LogError("Failed to parse config settings");
                return null;
            }
        }


    }
}
