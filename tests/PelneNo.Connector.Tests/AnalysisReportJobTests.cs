using System.Reflection;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.Extensions.DependencyInjection;
using PelneNo.Jobs.Quavibex.AnalysisReport;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Workbook = Telerik.Windows.Documents.Spreadsheet.Model.Workbook;

namespace PelneNo.Connector.Tests;

public class AnalysisReportJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    private System.Text.Json.Nodes.JsonArray Mails => stub.App.Services.GetRequiredService<MailState>()["mails"];

    [Fact]
    public async Task Job_StopsAtItsFirstQuery_WithTheErrorLogged_AndFailed()
    {
        Environment.SetEnvironmentVariable("Mail__Host", stub.Url);
        var mails = Mails.Count;
        await stub.RunJobOnce(new Job
        {
            Id = 50, Name = "Quavibex analysis report", Enabled = true, ConnectorId = Guid.Parse(StubFixture.ConnectorId),
            DataSourceId = 50, JobType = new JobType { ClassName = "AnalysisReportJob" },
        });

        var messages = stub.LogMessages(50);
        // The error text varies, so any message starting with the report error is reduced to
        // "error" before the order is compared.
        Assert.Equal(["jobStarted: Job started", "error", "jobFailed: Job failed", "jobFinished: Job finished"], messages.Select(m => m.StartsWith("error: Error generating report") ? "error" : m));
        // The job cannot reach its SQL Server, and the exception logged names the status query it
        // stopped at.
        Assert.Contains("SQL Server", messages[1]);
        Assert.Equal(1, stub.Count("logMessages", m => PelneNoState.Text(m, "exception")!.Contains("StatusService.GetStatusForDate")));
        // The failed run sends no mail and stores no data values.
        Assert.Equal(mails, Mails.Count);
        Assert.Equal(0, stub.Count("dataValues", v => PelneNoState.Number(v, "dataSourceId") == 50));
    }

    [Fact]
    public async Task Report_WritesYieldAndSamplesAsXlsx_AndIsMailedWithTheKnownKeyOnly_AnUnknownKeyFails()
    {
        var data = new AnalysisReportData
        {
            Tonn = [new TonnForDogn { Bruksnavn = "Pågang", PrKode = "3011", Tonn = 1000 }, new TonnForDogn { Bruksnavn = "Kons", PrKode = "5110", Tonn = 100 }],
            DognProver = [new DognProve { PrKode = "3000", TiO2 = 10 }, new DognProve { PrKode = "5001", TiO2 = 49 }],
        };
        var samples = new List<StikkProve> { new() { PrKode = "5001", Bruksnavn = "Kons", Tidspunkt = new DateTime(2024, 3, 1, 6, 30, 0), TiO2 = 48.5 } };
        var workbook = new Workbook();
        workbook.Sheets.Add(SheetType.Worksheet);
        // Calls a private instance method of a new generator with the active worksheet as its
        // first argument, so those methods must keep that parameter order.
        void Print(string method, params object[] args) => typeof(AnalysisReportGenerator)
            .GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(new AnalysisReportGenerator(), [workbook.ActiveWorksheet, .. args]);
        Print("PrintTonnTall", 3, data);
        Print("PrintStikkProver", 10, samples);
        // A unique temp path keeps runs apart; FileName is the name the mail subject uses.
        var report = new ExcelReport { FileName = "analyser.xlsx", FullFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx") };
        using (var file = new FileStream(report.FullFilePath, FileMode.Create))
            new XlsxFormatProvider().Export(workbook, file);

        using (var document = SpreadsheetDocument.Open(report.FullFilePath, false))
        {
            var part = document.WorkbookPart!;
            var stylesheet = part.WorkbookStylesPart!.Stylesheet;
            var cells = part.WorksheetParts.Single().Worksheet.Descendants<Cell>().ToDictionary(c => c.CellReference!.Value!);
            // A cell without StyleIndex uses format 0. Format only looks up custom number formats,
            // ids 164 and up, so it fits only cells given one.
            CellFormat Style(string cell) => (CellFormat)stylesheet.CellFormats!.ElementAt((int)(cells[cell].StyleIndex?.Value ?? 0));
            string Format(string cell) => stylesheet.NumberingFormats!.Elements<NumberingFormat>().Single(f => f.NumberFormatId! == Style(cell).NumberFormatId!).FormatCode!;
            bool Bold(string cell) => stylesheet.Fonts!.Elements<Font>().ElementAt((int)Style(cell).FontId!.Value).Bold != null;

            Assert.Equal((48.2, "0.00"), (double.Parse(cells["E5"].CellValue!.Text), Format("E5")));   // (100 t · 96.4 % dry · 49 %) / (1000 t · 98 % · 10 %)
            Assert.Equal(("Pågang", "1000"), (cells["A5"].InnerText, cells["C5"].CellValue!.Text));
            Assert.True(Bold("A4") && Bold("A12") && Bold("L12"));
            // The sample time is stored as one OLE date number; B12 shows its date and C12 its
            // time.
            Assert.Equal((new DateTime(2024, 3, 1, 6, 30, 0).ToOADate(), "dd.MM.yyyy", "HH:mm"), (double.Parse(cells["B12"].CellValue!.Text), Format("B12"), Format("C12")));
        }

        var mails = Mails;
        // The recipients include a duplicate, and the mail below holds one personalization per
        // distinct address. The refused send adds nothing, and the other test sends no mail, so
        // the collection ends with exactly one mail.
        await new MailSender().SendReport(report, ["lab@quavibex.example", "lab@quavibex.example", "drift@quavibex.example"], "SG.pds-dev-key", stub.Url);
        var refused = await Assert.ThrowsAsync<HttpRequestException>(() => new MailSender().SendReport(report, ["lab@quavibex.example"], "SG.other-key", stub.Url));
        Assert.Contains("The API key is not known", refused.Message);
        var mail = Assert.Single(mails)!;
        Assert.Equal("PDS AUTO-MAIL - Dagens hovedanalyser - analyser.xlsx", mail["subject"]!.ToString());
        Assert.Equal(["lab@quavibex.example", "drift@quavibex.example"], mail["personalizations"]!.AsArray().Select(p => p!["to"]![0]!["email"]!.ToString()));
        // The attachment is the base64 of the file's exact bytes.
        Assert.Equal(File.ReadAllBytes(report.FullFilePath), Convert.FromBase64String(mail["attachments"]![0]!["content"]!.ToString()));
        File.Delete(report.FullFilePath);
    }
}
