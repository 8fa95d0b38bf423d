using Microsoft.Extensions.Logging.Testing;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;
using PIAdmin.Model;

namespace PelneNo.Connector.Tests;

public class AttributeExportJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    [Fact]
    public async Task PiService_ReadsTheAssetTreeOnThePiWebApiRoutes()
    {
        // The trailing slash makes relative routes resolve under /piwebapi/ instead of replacing
        // its last segment.
        var pi = new PiService(new HttpClient { BaseAddress = new Uri(stub.Url + "/piwebapi/") });

        Assert.Equal(["PISRV1", "PISRV2"], (await pi.GetAssetList()).Items.Select(s => s.Name));
        Assert.Equal(["PDS", "Arkiv"], (await pi.GetAssetDatabases("F1RSsrv1")).Items.Select(d => d.Name));
        Assert.Equal([("Fabrikk", true), ("Lager", false)], (await pi.GetAssetDatabaseElements("F1RDpds")).Items.Select(e => (e.Name, e.HasChildren)));
        Assert.Equal(["Linje 1", "Linje 2"], (await pi.GetElements("F1EMfabrikk")).Items.Select(e => e.Name));
        var attribute = (await pi.GetAttributesForElement("F1EMtank1")).Items.Single();
        Assert.Equal(("F1ATniva", "Nivå", "percent", "PI Point", "Tidsserier"),
            (attribute.WebId, attribute.Name, attribute.DefaultUnitsName, attribute.DataReferencePlugIn, attribute.CategoryNames.Single()));
        // An unknown WebId comes back as an HTTP error rather than an empty list.
        await Assert.ThrowsAsync<HttpRequestException>(() => pi.GetElements("F1EMnone"));
    }

    [Fact]
    public async Task Job_CountsTheTidsserierAttributesOfTheDatabaseTree_ThenStopsAtSqlServer()
    {
        var logs = new FakeLogCollector();
        stub.LoggerFactory.AddProvider(new FakeLoggerProvider(logs));

        // Source is the stand-in; Filter2 names the database (matched whatever its case).
        await stub.RunJobOnce(new Job
        {
            Id = 61, ConnectorId = Guid.Parse(StubFixture.ConnectorId), JobType = new JobType { ClassName = "AttributeExportJob" },
            Source = stub.Url + "/piwebapi/", Filter2 = "pds", DataSourceId = 60,
        });

        // PISRV1/PDS only: Fabrikk (2 of 3), Linje 1 (1 of 2), Tank 1 (1); not Lager (no categories), Arkiv or PISRV2.
        var debug = logs.GetSnapshot().Select(r => r.Message).ToList();
        // Four attributes were gathered, and no old ones were deleted, so the job failed at its
        // first database step.
        Assert.Contains("Retrived 4 attributes to be saved to db.", debug);
        Assert.DoesNotContain("Deleted all old attributes.", debug);
        Assert.Equal(["jobStarted: Job started", "error: Failed to export Pi Attributes to PDS database.", "jobFailed: Job failed"],
            stub.LogMessages(61).Take(3));
        // Exactly one logged exception for job 61 is a SqlException, and nothing is stored for
        // data source 60.
        Assert.Equal(1, stub.Count("logMessages", m => PelneNoState.Number(m, "jobId") == 61
            && PelneNoState.Text(m, "exception")!.StartsWith("Microsoft.Data.SqlClient.SqlException")));
        Assert.Equal(0, stub.Count("dataValues", v => PelneNoState.Number(v, "dataSourceId") == 60));
    }
}
