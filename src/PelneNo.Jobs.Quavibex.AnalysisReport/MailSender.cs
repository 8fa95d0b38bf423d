/*
 * Sends the report workbook as one SendGrid message to every collected address. The file is read
 * from FullFilePath and attached base64-encoded under FileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SendGrid;
using SendGrid.Helpers.Mail;

namespace PelneNo.Jobs.Quavibex.AnalysisReport;
public class MailSender
{

    public async Task SendReport(ExcelReport report, List<string> emails, string token, string host)
    {
        var client = new SendGridClient(token, host);
        var from = new EmailAddress("pds-noreply@reports.example");
        var subject = "PDS AUTO-MAIL - Dagens hovedanalyser - " + report.FileName;
        // Addresses become EmailAddress objects, and Distinct drops repeats according to that
        // type's equality.
        var to = new List<EmailAddress>(emails.Select(e => new EmailAddress(e)).Distinct()).ToList();

        var plainTextContent = "Dagens hovedanalyser vedlagt.";
        var htmlContent = @"";
        var msg = MailHelper.CreateSingleEmailToMultipleRecipients(from, to, subject, plainTextContent, htmlContent);
        var file = Convert.ToBase64String(File.ReadAllBytes(report.FullFilePath));
        msg.AddAttachment(report.FileName, file);
        var response = await client.SendEmailAsync(msg);
        // A non-success status becomes an HttpRequestException carrying the response body, which
        // the job's catch reports as a failed run.
        if (!response.IsSuccessStatusCode)
            throw new HttpRequestException($"Mail not sent: {await response.Body.ReadAsStringAsync()}", null, response.StatusCode);
    }
}
