/*
 * Runs one "Tasks" job part. It reads rows from the first sheet of the configured Excel file, maps
 * them to TaskBase through the column mappings, and creates each one through public API v1. A row
 * that fails to read is logged and counted, and reading goes on. Any thrown exception ends the
 * part as failed but is not rethrown, so ExcelJob moves on to the next part.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Api.Model.V1.Tasks;
using PelneNo.Connector.Common.ExcelParse;
using PelneNo.Jobs.ExcelImporter.Model;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;

namespace PelneNo.Jobs.ExcelImporter.JobParts
{
    public class NewExcelToTasksJobPart
    {

        private readonly ExcelJobConfig _config;
        private readonly ILogger _logger;
        private readonly PublicApiVersion1 _api;
        private readonly JobPart _jobPart;
        private readonly JobPartLogger _jobPartLogger;

        public NewExcelToTasksJobPart(ILogger backendLogger, JobLogger jobLogger, PublicApiVersion1 api, JobPart jobPartDetails, ExcelJobConfig config)
        {
            _logger = backendLogger;
            _api = api;
            _jobPart = jobPartDetails;
            // The part logger comes from the job logger, which ties this part's entries to the
            // running job.
            _jobPartLogger = jobLogger.CreateJobPartLogger(jobPartDetails);
            _config = config;
        }

        public async Task Execute()
        {
            await _jobPartLogger.Started($"Starting '{_jobPart.Name}'");

            try
            {
                _logger.LogInformation("Start processing jobPart :" + _jobPart.Name);

                var excelReader = new ExcelReader<TaskBase>(_config.FilePath, "UTC");

                var countSuccess = 0;
                var countError = 0;

                // Sheet index 0 is read from the configured start row. Results with a status other
                // than Success or Error are neither created nor counted.
                foreach (var recordResult in excelReader.ReadRowsFromSheet(_config.ColumnMappings, 0, _config.startRow))
                {
                    if (recordResult.Status == ExcelReadRowStatus.Success)
                    {
                        var task = recordResult.Item;

                        // Creates run one at a time, each awaited. An exception here abandons the
                        // remaining rows, but tasks already created stay created.
                        await _api.Tasks.Create(task);

                        await _jobPartLogger.Information($"Task with title {task.Title} and date {task.DueDate} created");
                        countSuccess++;
                    }
                    else if (recordResult.Status == ExcelReadRowStatus.Error)
                    {
                        await _jobPartLogger.Error("Reading task on row failed: " + recordResult.ErrorMsg, null);
                        countError++;
                    }
                }

                // For example, 10 rows with 8 read and 2 in error give "Read 8 tasks, 2 failed".
                await _jobPartLogger.Success($"COMPLETED processing jobPart : {_jobPart.Name}, Read {countSuccess} tasks, {countError} failed");

                await _jobPartLogger.Finished(null);
            }
            catch (Exception exception)
            {
                // The exception is swallowed, so ExcelJob still reaches Finished for the job as a
                // whole.
                await _jobPartLogger.Error("SqlJobPart, see error log", exception);
                await _jobPartLogger.Failed(null);
            }
        }
    }
}
