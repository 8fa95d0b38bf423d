/*
 * Tests the Excel import against sheets written on the fly. WriteSheet builds a one-sheet workbook
 * in the temp folder; one test runs ExcelJob on it through StubFixture and checks the tasks and
 * log entries, and a theory calls ExcelReader directly to check number, date, time-zone and
 * fixed-value mapping and per-row error reports.
 */
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using PelneNo.Api.Model.V1;
using PelneNo.Connector.Common.ExcelParse;
using PelneNo.Model.Integration;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

namespace PelneNo.Connector.Tests;

public class ExcelJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    private static readonly DateTime Noon = new(2027, 1, 15, 12, 0, 0);

    /// <summary>A one-sheet .xlsx of the given rows: strings as text cells, the rest as numbers.</summary>
    private static string WriteSheet(params object[][] rows)
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        using var document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook);
        var workbook = document.AddWorkbookPart();
        var sheet = workbook.AddNewPart<WorksheetPart>();
        // Cell references use a single letter from 'A', so sheets reach column Z at most; rows are
        // numbered from 1. A cell without a DataType is read as a number, and the invariant
        // culture keeps a dot as decimal separator in the stored text.
        sheet.Worksheet = new Worksheet(new SheetData(rows.Select((row, r) => new Row(row.Select((value, c) => new Cell
        {
            CellReference = $"{(char)('A' + c)}{r + 1}",
            DataType = value is string ? new EnumValue<CellValues>(CellValues.String) : null,
            CellValue = new CellValue(Convert.ToString(value, CultureInfo.InvariantCulture)!),
        })) { RowIndex = (uint)r + 1 })));
        workbook.Workbook = new Workbook(new Sheets(new Sheet { Id = workbook.GetIdOfPart(sheet), SheetId = 1, Name = "Sheet1" }));
        // The package is saved when document is disposed as the method returns, after the path is
        // computed, so the file is complete when the caller opens it.
        return path;
    }

    [Fact]
    public async Task Job_CreatesATaskPerGoodRowAfterTheStartRow_AndLogsTheBadRow()
    {
        // Dates are stored as OLE Automation serial numbers, as Excel keeps them; the third row
        // has text where a date belongs and is meant to fail.
        var config = new
        {
            FilePath = WriteSheet(["Title", "Due"], ["Renew contract", Noon.ToOADate()], ["Plan visit", "next week"], ["Order parts", Noon.AddDays(1).ToOADate()]),
            startRow = 1,
            ColumnMappings = new[] { new { TargetColumn = "Title", ColumnSourceName = "A" }, new { TargetColumn = "DueDate", ColumnSourceName = "B" } },
        };
        var job = new Job
        {
            Id = 15, Name = "Excel tasks", Enabled = true, ConnectorId = Guid.Parse(StubFixture.ConnectorId), JobType = new JobType { ClassName = "ExcelJob" },
            JobParts = [new JobPart { Id = 150, JobId = 15, Name = "Tasks", JobPartType = "Tasks", Enabled = true, Config = JsonConvert.SerializeObject(config) }],
        };
        stub.State["jobs"].Add(StubFixture.Node(job));

        await stub.RunJobOnce(job);

        // Only the second and fourth rows become tasks: the header row is skipped and the third
        // row is reported, giving the summary 'Read 2 tasks, 1 failed'.
        Assert.Equal(["Renew contract 2027-01-15T12:00:00", "Order parts 2027-01-16T12:00:00"],
            stub.State["tasks"].Select(t => $"{PelneNoState.Text(t, "title")} {PelneNoState.Text(t, "dueDate")}"));
        var log = stub.LogMessages(15);
        Assert.Contains(log, m => m.StartsWith("error: Reading task on row failed") && m.Contains("'next week'"));
        Assert.Contains("success: COMPLETED processing jobPart : Tasks, Read 2 tasks, 1 failed", log);
    }

    [Theory]
    [InlineData("UTC", 12)]
    [InlineData("Europe/Oslo", 11)]
    public void Reader_ConvertsNumbersAndDatesInTheTimeZone_SetsFixedValues_AndMarksBadRows(string timeZone, int utcHour)
    {
        var path = WriteSheet(["Date", "Value", "Id"], [Noon.ToOADate(), 12.5, 7], [Noon.ToOADate(), "much", 1], ["today", 1, 1]);
        // Date cells are taken as local time in timeZone: noon in Oslo in winter, UTC+1, gives
        // 11:00 UTC, while UTC keeps 12:00.
        using var reader = new ExcelReader<DataValue>(path, timeZone);
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // decimal comma; the file's numbers keep their dot
        // Column C is mapped twice, so one cell fills both Id and ProjectId, and Dimension takes a
        // fixed value with no column.
        var rows = reader.ReadRowsFromSheet(
        [
            new ColumnDataSourceMapping { TargetColumn = "ValueDate", ColumnSourceName = "A" },
            new ColumnDataSourceMapping { TargetColumn = "Value", ColumnSourceName = "B" },
            new ColumnDataSourceMapping { TargetColumn = "Id", ColumnSourceName = "C" },
            new ColumnDataSourceMapping { TargetColumn = "ProjectId", ColumnSourceName = "C" },
            new ColumnDataSourceMapping { TargetColumn = "Dimension", FixedValue = "Excel" },
        ], 0, 1).ToList();
        CultureInfo.CurrentCulture = culture;

        var item = rows[0].Item;
        Assert.Equal((ExcelReadRowStatus.Success, Noon.Date.AddHours(utcHour), 12.5, 7, 7, "Excel"), (rows[0].Status, item.ValueDate, item.Value, item.Id, item.ProjectId, item.Dimension));
        // The failed rows carry their one-based sheet row and the target column that failed:
        // 'much' is no number, 'today' no date.
        Assert.Equal([(ExcelReadRowStatus.Error, 3, "Value"), (ExcelReadRowStatus.Error, 4, "ValueDate")], rows.Skip(1).Select(r => (r.Status, r.RowIndex, r.Column)));
        Assert.Equal("Error parsing value 'much' from cell 'B3' to type: Double", rows[1].ErrorMsg);
    }
}
