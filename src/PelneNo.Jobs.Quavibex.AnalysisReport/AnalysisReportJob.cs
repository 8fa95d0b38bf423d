/*
 * Runs as a Quartz job that builds a daily analysis workbook and mails it. Execute takes its
 * logger factory, service, start time and job record from the JobDataMap. It loads the status rows
 * for yesterday and today through StatusService and collects addresses for mail group 1 through
 * EmailService. It then passes both days to AnalysisReportGenerator and the resulting file to
 * MailSender, and finally records one data value for the run. An exception in these steps is
 * logged and marks the run failed, and Finished is reported either way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Api.Model.V1;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Jobs.Quavibex.AnalysisReport.Data;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Quartz;

namespace PelneNo.Jobs.Quavibex.AnalysisReport
{
    [Export(typeof(IPelneNoJob))]
    public class AnalysisReportJob : IPelneNoJob
    {
        private static ILogger logger;
        private readonly StatusService _statusService;
        private EmailService _emailService;
        private readonly string ConnectionString;
        private readonly string MailApiKey;
        private readonly string MailHost;
        private JobLogger _jobLogger;
        public Job JobDetails { get; set; }
        public IPelneNoService PelneNoService { get; set; }
        public DateTime StartTime { get; set; }

        public AnalysisReportJob()
        {
            // Configuration is read once per instance, so the connection string and mail settings
            // are fixed before Execute runs.
            var config = PelneNoConfigurationBuilder.GetConfig();
            this.ConnectionString = config.GetConnectionString("PdsContext");
            this._statusService = new StatusService(this.ConnectionString);
            this._emailService = new EmailService(this.ConnectionString);
            this.MailApiKey = config.GetValue<string>("Mail:ApiKey");
            this.MailHost = config.GetValue<string>("Mail:Host");
        }

        public async Task Execute(IJobExecutionContext context)
        {
            // The scheduler must supply entries under these keys with these types. Because this
            // runs before the try block, a failure here goes to the caller instead of the job
            // logger.
            var loggerFactory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
            logger = loggerFactory.CreateLogger("AnalysisReportJob");
            logger.LogInformation("AnalysisReportJob execute");

            PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];
            StartTime = (DateTime)context.JobDetail.JobDataMap["startTime"];
            JobDetails = (Job)context.JobDetail.JobDataMap["job"];

            _jobLogger = new JobLogger(PelneNoService.ApiInternalClient.Internal.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);
            var emails = new List<string>();
            try
            {
                await _jobLogger.Started();
                // Days come from local time, and GetStatusForDate returns null when no status row
                // exists for that calendar day.
                var yesterDay = _statusService.GetStatusForDate(DateTime.Now.AddDays(-1));
                var today = _statusService.GetStatusForDate(DateTime.Now);

                IList<MailBruker> recipients = await _emailService.GetRecipientsForMailGroup(1);

                // A user with both Email and OtherMail adds two entries, and blank or
                // whitespace-only entries are skipped. Repeated addresses are left for MailSender
                // to collapse.
                foreach (var user in recipients)
                {
                    if (!string.IsNullOrWhiteSpace(user.Email))
                    {
                        emails.Add(user.Email);
                        logger.LogDebug("Added recipient " + user.Email);
                    }
                    if (!string.IsNullOrWhiteSpace(user.OtherMail))
                    {
                        emails.Add(user.OtherMail);
                        logger.LogDebug("Added other mail: " + user.OtherMail);
                    }

                }

                // The name has the form 'analyser dd-MM-yyyy.xlsx' built from the local date, so
                // every run on the same day produces the same name.
                var fileName = $"analyser {DateTime.Now.Date.ToString("dd-MM-yyyy")}.xlsx";
                var report = await new AnalysisReportGenerator().Generate(fileName, yesterDay, today, this.ConnectionString);

                if (String.IsNullOrEmpty(JobDetails.Filter1)) //debug flag set to not sending out mail to recipients
                {
                    await new MailSender().SendReport(report, emails, this.MailApiKey, this.MailHost);
                    logger.LogDebug($"{report.FileName} sent to recipients.");
                }
                else
                {
                    logger.LogDebug("Not sending mail since debug flag is set for job");
                }
                // This check comes after the send, so a job without DataSourceId still mails the
                // report and then ends as failed through the catch below.
                if (!JobDetails.DataSourceId.HasValue)
                {
                    throw new ArgumentNullException("DataSourceId is not set");
                }
                // Dimension counts recipient rows, not addresses. Three users who each have Email
                // and OtherMail give Dimension '3' while six addresses were collected. The value
                // is written even when the debug flag stopped the mail.
                var dataValue = new DataValue()
                {
                    Value = 1,
                    Dimension = recipients.Count.ToString(),
                    Dimension2 = report.FileName,
                    ValueDate = DateTime.UtcNow
                };
                await PelneNoService.ApiClient.Version1.DataValues.WriteDataValue(dataValue, JobDetails.DataSourceId.Value);
            }
            catch (Exception e)
            {
                var error = "Error generating report" + e.Message;
                await _jobLogger.Error(error, e);
                await _jobLogger.Failed();
            }
            // Reached after success and after a handled failure alike.
            await _jobLogger.Finished();
        }
    }
}
