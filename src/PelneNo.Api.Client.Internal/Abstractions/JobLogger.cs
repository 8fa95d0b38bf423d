/*
 * Sends each job log message to two places: an optional ILogger and the analytics API. Every
 * message carries the connector id, the job id, an optional job part id and a run id. JobLogger
 * owns those ids and does all the sending. JobPartLogger wraps a JobLogger and passes its own part
 * id into the JobLogger's LogMessage, so every part logger made from one JobLogger shares its run
 * id. The local logger entry is written first, and the API call's task is returned for the caller
 * to await.
 */
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace PelneNo.Api.Client.Internal.Abstractions
{
    public class JobLogger
    {
        private readonly AnalyticsApi _api;
        private readonly ILogger _logger;

        /// <summary>
        /// Named message template for Microsoft.Extensions.Logging, so the arguments must follow
        /// this order: connector id, job id, part id, run id, message.
        /// </summary>
        static string backendLog = "connectorId={connectorId}, jobId={jobId}, jobPartId={jobPartId}, RunId={RunId} {message}";
        /// <summary>
        /// The doubled braces leave a literal {type} placeholder in front of the base template,
        /// which gives "{type} connectorId=...". Only Information entries use it, so their level
        /// name is written first.
        /// </summary>
        static string backendLogType = $"{{type}} {backendLog}";

        private readonly Guid ConnectorId;
        private readonly int JobId;           
        private readonly Guid RunId;

        public JobLogger(AnalyticsApi api, Guid connectorId, int jobId, ILogger logger = null)
        {
            _api = api;
            ConnectorId = connectorId;
            JobId = jobId;
            _logger = logger;
            // A new Guid is made for each instance, so a second JobLogger for the same job id
            // reports a different run.
            RunId = Guid.NewGuid();
        }


        public virtual Task Started()
        {
            // default for int? is null, so job-level start, finish and fail events are sent with
            // no part id.
            return LogMessage($"Job started", default, LogMessageType.JobStarted);
        }

        public Task Finished()
        {
            return LogMessage($"Job finished", default, LogMessageType.JobFinished);
        }

        public Task Failed()
        {
            return LogMessage($"Job failed", default, LogMessageType.JobFailed);
        }

        public Task Success(string message)
        {
            return LogMessage(message, null, LogMessageType.Success);
        }

        public Task Warning(string message)
        {
            return LogMessage(message, null, LogMessageType.Warning);
        }

        public Task Error(string message, Exception ex = null)
        {
            return LogMessage(message, null, LogMessageType.Error, ex);
        }

        public Task Information(string message)
        {
            return LogMessage(message, null, LogMessageType.Information);
        }

        /// <summary>
        /// Internal so JobPartLogger can pass its part id. The local entry is written even if the
        /// API request later fails. The API returns a bool, but it is exposed here only as Task, so
        /// callers of these wrappers never see a false result.
        /// </summary>
        internal Task LogMessage(string message, int? jobPartId, LogMessageType type, Exception ex = null)
        {
            LogBackend(message, jobPartId, type, ex);
            return _api.LogMessage(message, ConnectorId, JobId, jobPartId, RunId, type, ex);
        }

        /// <summary>
        /// Error goes to LogError, and it is the only branch that passes the exception. Warning
        /// goes to LogWarning, and Information goes to LogInformation with the type name in front.
        /// Every other type, including JobFailed and Success, is logged at Information level
        /// without the type.
        /// </summary>
        private void LogBackend(string message, int? jobPartId, LogMessageType type, Exception? ex = null)
        {
            // When no logger was given, the API is the only place the message is sent.
            if (_logger != null)
            {
                if (type == LogMessageType.Error)
                    _logger.LogError(ex, backendLog, ConnectorId, JobId, jobPartId, RunId, message);
                else if (type == LogMessageType.Warning)
                    _logger.LogWarning(backendLog, ConnectorId, JobId, jobPartId, RunId, message);
                else if (type == LogMessageType.Information)
                    _logger.LogInformation(backendLogType, type.ToString(), ConnectorId, JobId, jobPartId, RunId, message);
                else
                    _logger.LogInformation(backendLog, ConnectorId, JobId, jobPartId, RunId, message);
            }
        }

        /// <summary>
        /// The new part logger uses this instance for every call, so it reports the same connector,
        /// job and run ids.
        /// </summary>
        public JobPartLogger CreateJobPartLogger(JobPart jobPart)
        {
            return new JobPartLogger(this, jobPart);
        }
    }

    /// <summary>
    /// Adds a fixed part id to each message and supplies default lifecycle texts built from the
    /// part's name.
    /// </summary>
    public class JobPartLogger
    {
        private readonly JobLogger MainJobLogger;
        private readonly int JobPartId;
        private readonly JobPart JobPart;

        public JobPartLogger(JobLogger mainJobLogger, JobPart jobPart)
        {
            // A part whose Id is 0 is rejected at construction, so every message sent through this
            // logger has a non-zero part id. A null jobPart fails here with a
            // NullReferenceException.
            if (jobPart.Id == 0)
                throw new ApplicationException("JobPartId can't be 0 for JobPartLogger");

            JobPart = jobPart;
            JobPartId = jobPart.Id;
            MainJobLogger = mainJobLogger;
        }


        public Task Started(string? startMsg=null)
        {
            // A caller's text replaces the default, for example Started("Importing") sends
            // "Importing" instead of "JobPart 'X' started".
            var msg = startMsg ?? $"JobPart '{JobPart.Name}' started";
            return MainJobLogger.LogMessage(msg, JobPartId, LogMessageType.JobStarted);
        }

        public Task Finished(string? finishMsg = null)
        {
            var msg = finishMsg ?? $"Jobpart '{JobPart.Name}' finished";
            return MainJobLogger.LogMessage(msg, JobPartId, LogMessageType.JobFinished);
        }

        public Task Failed(string? failedMsg = null)
        {
            var msg = failedMsg ?? $"JobPart '{JobPart.Name}' failed";
            return MainJobLogger.LogMessage(msg, JobPartId, LogMessageType.JobFailed);
        }

        public Task Success(string message)
        {
            return MainJobLogger.LogMessage(message, JobPartId, LogMessageType.Success);
        }

        public Task Warning(string message)
        {
            return MainJobLogger.LogMessage(message, JobPartId, LogMessageType.Warning);
        }

        public Task Error(string message, Exception ex = null)
        {
            return MainJobLogger.LogMessage(message, JobPartId, LogMessageType.Error, ex);
        }

        public Task Information(string message)
        {
            return MainJobLogger.LogMessage(message, JobPartId, LogMessageType.Information);
        }
    }
}
