/*
 * Drives CalvelixHistorianJob through StubFixture. The test points the job's historian base URL at
 * the fixture, adds a job with one known and one unknown tag, runs it once and reads the written
 * values and log entries back from the shared state. A theory checks the converter's rounding and
 * time-zone handling on its own.
 */
using PelneNo.Jobs.Calvelix.HistorianData;
using PelneNo.Jobs.Calvelix.HistorianData.Model;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

namespace PelneNo.Connector.Tests;

public class CalvelixHistorianJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    [Fact]
    public async Task Job_WritesTheTagsPointsOfThePeriod_RoundedAndInUtc_AndLogsTheHistoriansErrorForAnUnknownTag()
    {
        // The double underscore maps to the Historian:BaseUrl key when environment variables are
        // read into .NET configuration.
        Environment.SetEnvironmentVariable("Historian__BaseUrl", stub.Url + "/historian/");
        stub.State["jobs"].Add(StubFixture.Node(new
        {
            id = 75, name = "Historian", enabled = true, connectorId = StubFixture.ConnectorId, jobType = new { className = "CalvelixHistorianJob" },
            jobParts = new[]
            {
                new { id = 76, name = "TI-4711", config = """{"DataSourceId":75,"Tag":"ti-4711.pv","UpdatePolicyInterval":1,"NumberOfDecimals":2,"TimeZone":"Europe/Oslo"}""" },
                new { id = 77, name = "Unknown", config = """{"DataSourceId":75,"Tag":"NO.SUCH.TAG","UpdatePolicyInterval":1,"TimeZone":"Europe/Oslo"}""" },
            },
        }));
        var ran = DateTime.UtcNow;

        await stub.RunJobOnce(new Job { Id = 75, ConnectorId = Guid.Parse(StubFixture.ConnectorId), JobType = new JobType { ClassName = "CalvelixHistorianJob" } });

        List<(double Value, DateTime Date)> values;
        lock (stub.State)
            values = stub.State["dataValues"].Where(v => PelneNoState.Number(v, "dataSourceId") == 75)
                .Select(v => ((double)PelneNoState.Get(v, "value")!, PelneNoState.Date(PelneNoState.Text(v, "valueDate")!))).OrderBy(v => v.Item2).ToList();
        Assert.Equal([81.23, 81.99, 82.5, 82.12, 83.0], values.Select(v => v.Value));
        // Values are sorted oldest first, so they pair with offsets of 50 down to 10 minutes
        // before the run, each allowed one minute either way.
        Assert.All(values.Zip([50, 40, 30, 20, 10]), p => Assert.InRange(p.First.Date, ran.AddMinutes(-p.Second - 1), ran.AddMinutes(-p.Second + 1)));

        string exception;
        // The unknown tag's failure is expected as an error entry on its own job part, 77, while
        // the job still logs that it finished.
        lock (stub.State)
            exception = PelneNoState.Text(stub.State["logMessages"].Single(m => PelneNoState.Number(m, "jobPartId") == 77 && PelneNoState.Text(m, "type") == "error"), "exception")!;
        Assert.Contains("Tag 'NO.SUCH.TAG' does not exist in the historian", exception);
        Assert.Contains("jobFinished: Job finished", stub.LogMessages(75));
    }

    [Theory]
    [InlineData(21.45678, 0, "Europe/Oslo", "2024-01-15T12:00:00", 21.45678, "2024-01-15T11:00:00")]
    [InlineData(21.45678, 2, "Europe/Oslo", "2024-07-15T00:30:00", 21.46, "2024-07-14T22:30:00")]
    [InlineData(0.125, 2, "America/New_York", "2024-01-15T12:00:00", 0.12, "2024-01-15T17:00:00")]
    public void Converter_RoundsToTheConfiguredDecimals_ZeroMeaningAsIs_AndTakesTheTimeStampAsLocalInTheConfiguredZone(
        double value, int decimals, string timeZone, string timeStamp, double expected, string expectedUtc)
    {
        // Zero decimals leaves the value unrounded, and the time stamp is read as local time in
        // the zone: Oslo noon in winter, UTC+1, becomes 11:00 UTC, and New York noon in winter,
        // UTC-5, becomes 17:00. 0.125 expecting 0.12 shows a midpoint rounds to the even digit,
        // not up.
        var result = CalvelixConverter.TagDataSerieToDataValue([new HistorianTagDataItem { Value = value, TimeStamp = timeStamp }],
            new HistorianTagDataJobConfig { NumberOfDecimals = decimals, TimeZone = timeZone }).Single();

        Assert.Equal(expected, result.Value);
        Assert.Equal(DateTime.Parse(expectedUtc), result.ValueDate);
        Assert.Equal(DateTimeKind.Utc, result.ValueDate.Kind);
    }
}
