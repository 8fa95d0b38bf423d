/*
 * Runs the MRR statistics job once through the stub fixture and checks what it writes to its
 * output data source. The job compares each project's monthly values in source 27 and writes one
 * New, Churn, Upsell or Downsell value for each month where a project appears, disappears, rises
 * or falls. These values replace what the output source held before. A job without a data source
 * id fails, and the failure is seen only in its log messages.
 */
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

namespace PelneNo.Connector.Tests;

public class MrrStatisticsJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    /// <summary>
    /// Builds an enabled job of the MRR statistics plug-in type. Passing a null data source id
    /// gives the failure case.
    /// </summary>
    private static Job MrrJob(int id, int? dataSourceId) => new()
    {
        Id = id, Name = "MRR statistics", Enabled = true, ConnectorId = Guid.Parse(StubFixture.ConnectorId),
        JobType = new JobType { ClassName = "MRRStatisticsJob" }, DataSourceId = dataSourceId,
    };

    private void AddValue(int dataSourceId, DateTime valueDate, int projectId, double value, string dimension2 = "26") =>
        stub.State.Add("dataValues", StubFixture.Node(new { dataSourceId, valueDate, projectId, value, dimension2 }));

    [Fact]
    public async Task Job_WritesChurnNewUpsellAndDownsell_PerMonthAndProject_InPlaceOfWhatTheDataSourceHeld()
    {
        var start = DateTime.UtcNow.AddMonths(-12);
        var first = new DateTime(start.Year, start.Month, 1);
        // Clearing source 27 first keeps a rerun against the shared fixture from doubling the
        // input.
        stub.State.RemoveWhere("dataValues", v => PelneNoState.Number(v, "dataSourceId") == 27);
        // Thirteen months of input. Project 1 stays flat at 100. Project 2 stops after month 5.
        // Project 3 starts at month 3 with two values in the month, 20 + 30 = 50. Project 4 rises
        // from 100 to 150 at month 8. Project 5 falls from 200 to 120 at month 10.
        for (var m = 0; m <= 12; m++)
        {
            var month = first.AddMonths(m);
            AddValue(27, month, 1, 100);
            if (m < 6) AddValue(27, month, 2, 100);
            if (m >= 3) { AddValue(27, month, 3, 20); AddValue(27, month.AddDays(9), 3, 30); }
            AddValue(27, month, 4, m < 8 ? 100 : 150);
            AddValue(27, month, 5, m < 10 ? 200 : 120);
        }
        // A 999 value for project 1 with dimension2 "25" in month 4 produces no Upsell in the
        // expected result, so only the "26" rows count as input.
        AddValue(27, first.AddMonths(4), 1, 999, "25");
        // Source 50 is the job's output. The expected result keeps this month-0 value and drops
        // the month-5 one.
        AddValue(50, first, 9, 1);
        AddValue(50, first.AddMonths(5), 9, 2);

        await stub.RunJobOnce(MrrJob(13, 50));

        string Month(int m) => $"{first.AddMonths(m):yyyy-MM}";
        // Each entry reads month, project, dimension, value. Upsell is 150 − 100 = 50 and Downsell
        // is 120 − 200 = −80. Churn −100 is project 2's last 100 gone, and New 50 is project 3's
        // first month summed.
        Assert.Equal([$"{Month(0)} 9  1", $"{Month(3)} 3 New 50", $"{Month(6)} 2 Churn -100", $"{Month(8)} 4 Upsell 50", $"{Month(10)} 5 Downsell -80"],
            stub.State["dataValues"].Where(v => PelneNoState.Number(v, "dataSourceId") == 50).Select(v =>
                $"{PelneNoState.Date(PelneNoState.Text(v, "valueDate")!):yyyy-MM} {PelneNoState.Text(v, "projectId")} " +
                $"{PelneNoState.Text(v, "dimension")} {PelneNoState.Get(v, "value")!.GetValue<double>()}").Order());
    }

    [Fact]
    public async Task Job_WithoutDataSource_LogsTheErrorAndFails()
    {
        await stub.RunJobOnce(MrrJob(14, null));

        // No values are asserted for this job; the failure shows only as the log order of started,
        // error, failed.
        Assert.Equal(["jobStarted: Job started", "error: Could not find valid datasource id. Job failed.", "jobFailed: Job failed"], stub.LogMessages(14));
    }
}
