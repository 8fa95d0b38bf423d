/*
 * Derives month-over-month changes from a source data source and writes them as per-project values
 * into the job's own data source. Execute reads the job, logger factory and service from the
 * Quartz job data map and deletes target values from the end of a base month twelve months back up
 * to now. It then walks forward one month at a time, splitting the previous and current month's
 * source rows by ProjectId into projects that left, arrived or stayed. The three Create methods
 * turn those groups into summed DataValue writes. They use the logger that Execute assigns, so
 * they must run after Execute has set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Api.Model.Common;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using Microsoft.Extensions.Logging;
using Quartz;
using PelneNo.Model.Jobs;
using PelneNo.Api.Model.V1;

namespace PelneNo.Jobs.ValdeTo
{
    /// <summary>
    /// Exported through MEF as an IPelneNoJob; every field below is filled in by Execute, so the
    /// instance carries per-run state.
    /// </summary>
    [Export(typeof(IPelneNoJob))]
    public class MRRStatisticsJob : IPelneNoJob
    {

        /// <summary>
        /// Stays null until Execute assigns it, and the Create methods call it without checking.
        /// </summary>
        Microsoft.Extensions.Logging.ILogger logger = null;
        private ILoggerFactory loggerFactory;

        private JobLogger _jobLogger;


        public Job JobDetails { get; set; }
        public IPelneNoService PelneNoService { get; set; }

        /// <summary>
        /// Writes one "Churn" row per project that had rows last month but none this month; the
        /// value is the negated sum, so last-month rows of 100 and 50 for one project become -150,
        /// dated at the start of the later month.
        /// </summary>
        public async Task CreateChurnValues(PublicApiVersion1 apiClient, int dataSourceId, IEnumerable<DataValue> values, DateTime date)
        {
            if (values == null || values.Count() == 0)
            {
                logger.LogInformation("No churn in " + date.ToString());
                return;
            }

            // Distinct keeps a null ProjectId as one group, and null == null is true for int?, so
            // rows without a project are summed together.
            var uniqueCustomers = values.Select(c => c.ProjectId).Distinct().ToList();
            foreach (int? customer in uniqueCustomers)
            {
                var sum = values.Where(c => c.ProjectId == customer).Sum(c => c.Value);
                var value = new DataValue()
                {
                    DataSourceId = dataSourceId,
                    ValueDate = date,
                    Value = -sum,
                    ProjectId = customer,
                    Dimension = "Churn"
                };

                // Writes are awaited one at a time, so an exception stops the remaining projects
                // and propagates to Execute's catch.
                await apiClient.DataValues.WriteDataValue(value, dataSourceId);
            }

        }

        /// <summary>
        /// Same grouping as CreateChurnValues, but the sum keeps its sign and is labelled "New" for
        /// projects that appear only in the current month.
        /// </summary>
        public async Task CreateNewValues(PublicApiVersion1 apiClient, int dataSourceId, IEnumerable<DataValue> values, DateTime date)
        {
            if (values == null || values.Count() == 0)
            {
                logger.LogInformation("No new customers from " + date.ToString());
                return;
            }

            var uniqueCustomers = values.Select(c => c.ProjectId).Distinct().ToList();
            foreach (int? customer in uniqueCustomers)
            {
                var sum = values.Where(c => c.ProjectId == customer).Sum(v => v.Value);
                var value = new DataValue()
                {
                    DataSourceId = dataSourceId,
                    ValueDate = date,
                    Value = sum,
                    ProjectId = customer,
                    Dimension = "New"
                };

                await apiClient.DataValues.WriteDataValue(value, dataSourceId);
            }
        }

        /// <summary>
        /// Uses values only to pick which projects to compare; the amounts are re-summed from the
        /// full previous and current lists.
        /// </summary>
        public async Task CreateExistingCustomerValues(PublicApiVersion1 apiClient, int dataSourceId, IEnumerable<DataValue> values, DateTime date, IEnumerable<DataValue> valuesLastPeriod, IEnumerable<DataValue> valuesThisPeriod)
        {
            if (values == null || values.Count() == 0)
            {
                logger.LogInformation("All customers from last period churned " + date.ToString());
                return;
            }

            var uniqueCustomers = values.Select(c => c.ProjectId).Distinct().ToList();
            foreach (int? customer in uniqueCustomers)
            {
                var sumLastPeriod = valuesLastPeriod.Where(c => c.ProjectId == customer).Sum(c => c.Value);
                var sumThisPeriod = valuesThisPeriod.Where(c => c.ProjectId == customer).Sum(c => c.Value);

                // Last month 100 and this month 120 gives +20, labelled "Upsell"; 100 then 80
                // gives -20, labelled "Downsell".
                var diffAmount = sumThisPeriod - sumLastPeriod;
                var dimension = "Downsell";
                // An unchanged total writes nothing, so a project that stays flat has no row for
                // that month.
                if (diffAmount == 0) continue;// No change
                if (diffAmount > 0) dimension = "Upsell";

                var value = new DataValue()
                {
                    DataSourceId = dataSourceId,
                    ValueDate = date,
                    Value = diffAmount,
                    ProjectId = customer,
                    Dimension = dimension
                };

                await apiClient.DataValues.WriteDataValue(value, dataSourceId);
            }
        }

        public async Task Execute(IJobExecutionContext context)
        {
            // The data map must hold these keys with these types; a bad cast or missing entry
            // throws here, before the try, so _jobLogger never records a failure.
            JobDetails = (Job)context.JobDetail.JobDataMap["job"];
            loggerFactory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
            logger = loggerFactory.CreateLogger("MRRStatisticsJob");

            logger.LogInformation("MRRStatisticsJob execute");

            PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];
            var PublicApiV1 = PelneNoService.ApiClient.Version1;
            var dataQueryClient = PelneNoService.ApiInternalClient.Internal;

            // Reports job progress through the internal analytics client, tied to this job's
            // connector and id.
            _jobLogger = new JobLogger(dataQueryClient.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);

            try
            {
                await _jobLogger.Started();
                logger.LogInformation("Start updating datasource with MRR changes");

                // Check for valid datasource id
                if (!JobDetails.DataSourceId.HasValue)
                {
                    await _jobLogger.Error("Could not find valid datasource id. Job failed.");
                    await _jobLogger.Failed();
                    return;
                }
                // Without a target data source the job stops after reporting failure and changes
                // no data.
                var dataSourceId = JobDetails.DataSourceId.Value;

                // We should start to calculate churn and other values from this many months back
                var monthsBackInTime = 12;

                // Find first day of the month that many months back
                var now = DateTime.UtcNow;
                // If now falls in month M, the base window runs from the first of month M-12 to
                // the first of month M-11.
                var lastMonth = now.AddMonths(-monthsBackInTime);
                var lastMonthFirstDay = new DateTime(lastMonth.Year, lastMonth.Month, 1);
                var lastMonthLastDay = lastMonthFirstDay.AddMonths(1);
                var timePeriodToUpdate = new TimePeriod { From = lastMonthFirstDay, To = lastMonthLastDay };

                // From the end of that month to current day
                var periodToReplace = new TimePeriod { From = lastMonthLastDay, To = now };

                // Check if we already got data from this period, if it is delete it
                var existingValues = await PublicApiV1.DataValues.GetAllValues(dataSourceId, periodToReplace.From, periodToReplace.To, null, 10000);

                // The loop writes values dated from the end of the base month up to the first of
                // the current month, so clearing that range first stops a rerun from duplicating
                // rows.
                if (existingValues.Values.Any())
                {
                    await _jobLogger.Information($"Deleting values({existingValues.Values.Count}) for datasource:{dataSourceId}");
                    await PublicApiV1.DataValues.DeleteValues(dataSourceId, existingValues.Values.Select(v => v.Id).ToList());
                }

                // Get all MRR values from the source datasource
                int sourceDataSourceId = 27;
                // Limits every source read to rows matching this filter, so the previous and
                // current months are compared on the same subset.
                var filter = "Dimension2 eq '26'";

                logger.LogInformation("Retriveing values for datasource:"+sourceDataSourceId);
                // The base month is read only to serve as the "previous" month in the first pass.
                var valuesLastPeriod = await PublicApiV1.DataValues.GetAllValues(sourceDataSourceId, timePeriodToUpdate.From, timePeriodToUpdate.To, filter, 10000);

                // Each pass moves the window forward before reading, so the twelve passes cover
                // months M-11 through the current, possibly partial, month.
                for (var currentmonth = 0; currentmonth < monthsBackInTime; currentmonth++)
                {
                    timePeriodToUpdate.From = timePeriodToUpdate.From.AddMonths(1);
                    timePeriodToUpdate.To = timePeriodToUpdate.To.AddMonths(1);

                    var valuesThisPeriod = await PublicApiV1.DataValues.GetAllValues(sourceDataSourceId, timePeriodToUpdate.From, timePeriodToUpdate.To, filter, 10000);

                    // Rows are matched only by ProjectId: churn is in the previous month but not
                    // the current one, new is the reverse, and existing is in both; existing keeps
                    // only the previous month's rows.
                    var valuesLastPeriodChurn = valuesLastPeriod.Values.Where(n => !valuesThisPeriod.Values.Select(n1=>n1.ProjectId).Contains(n.ProjectId)).ToList();
                    var valuesLastPeriodNew = valuesThisPeriod.Values.Where(n => !valuesLastPeriod.Values.Select(n1 => n1.ProjectId).Contains(n.ProjectId)).ToList();
                    var valuesLastPeriodExisting = valuesLastPeriod.Values.Where(n => valuesThisPeriod.Values.Select(n1 => n1.ProjectId).Contains(n.ProjectId)).ToList();


                    // Every change is dated at the first day of the later month of the pair.
                    await CreateChurnValues(PublicApiV1, dataSourceId, valuesLastPeriodChurn, timePeriodToUpdate.From);
                    await CreateNewValues(PublicApiV1, dataSourceId, valuesLastPeriodNew, timePeriodToUpdate.From);
                    await CreateExistingCustomerValues(PublicApiV1, dataSourceId, valuesLastPeriodExisting, timePeriodToUpdate.From, valuesLastPeriod.Values, valuesThisPeriod.Values);

                    // The current month becomes the previous one for the next pass, so each month
                    // is read from the source only once.
                    valuesLastPeriod = valuesThisPeriod;
                }


                logger.LogInformation("End updating datasource with MRR changes");
                await _jobLogger.Information("End updating datasource with MRR changes");
                await _jobLogger.Finished();
            }
            catch (Exception ex)
            {
                // The exception is recorded and not rethrown, so Quartz sees the run finish
                // normally even though the job logger marks it failed.
                await _jobLogger.Error($"MRRStatisticsJob, see error log", ex);
                await _jobLogger.Failed();

            }
        }

    }
}
