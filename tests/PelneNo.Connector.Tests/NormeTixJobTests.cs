/*
 * Tests the job that copies projects and time transactions from the GoApi model types into
 * PelneNo. One test is an end-to-end run against the stub, which serves both sides. The others are
 * unit tests of the two handlers that work out what to add. ProjectHandler compares source project
 * codes with PelneNo project numbers. HourHandler turns time transactions into data values for a
 * single data source.
 */
using System.Text.Json.Nodes;
using GoApi.Projects;
using GoApi.Reporting.TimeTransactions;
using PelneNo.Api.Model.V1;
using PelneNo.Jobs.Lanverex.NormeTix.Handlers;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;
using Project = GoApi.Projects.Project;

namespace PelneNo.Connector.Tests;

public class NormeTixJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    /// <summary>
    /// Short alias for PelneNoState.Text, used for the many field reads below.
    /// </summary>
    private static string Text(JsonNode node, string name) => PelneNoState.Text(node, name);

    [Fact]
    public async Task Job_CreatesTheProjectsPelneNoLacks_AndReplacesTheLast30DaysOfHours()
    {
        // Sets the NormeTix:debugEndPointUrl setting through the environment, where "__" stands
        // for ":". It points at the stub's URL, so the job's source requests also go to the stub.
        Environment.SetEnvironmentVariable("NormeTix__debugEndPointUrl", stub.Url);
        var day = DateTime.Today.AddDays(-3).ToString("s");
        // Value 901 has an external id and 902 has none. Both are dated three days back, inside
        // the 30 days the job replaces.
        stub.State["dataValues"].Add(StubFixture.Node(new { id = 901, dataSourceId = 20, valueDate = day, value = 2.0, externalId = "4999" }));
        stub.State["dataValues"].Add(StubFixture.Node(new { id = 902, dataSourceId = 20, valueDate = day, value = 1.0 }));
        foreach (var id in Enumerable.Range(1001, 1000)) // with 901 and 902 more than one page of the job's values
            stub.State["dataValues"].Add(StubFixture.Node(new { id, dataSourceId = 20, valueDate = day, value = 2.0, externalId = id.ToString() }));
        // All 1002 values belong to data source 20, which is the job's data source.
        var job = new Job { Id = 20, ConnectorId = Guid.Parse(StubFixture.ConnectorId), DataSourceId = 20, JobType = new JobType { ClassName = "NormeTixJob" } };

        // The job runs twice. The first run copies the projects PelneNo lacks; the second finds
        // none left and logs the "Zero projects" warning.
        await stub.RunJobOnce(job);
        await stub.RunJobOnce(job);

        var log = stub.LogMessages(20);
        Assert.Contains("success: Copied 2 projects", log);
        Assert.Contains("warning: Zero projects to be copied", log);
        // 1001 is value 901 plus the 1000 added ones. Value 902 has no external id, so it is not
        // deleted and stays as the "   1 " entry below.
        Assert.Contains("information: Deleting existing hours to be replaced count: 1001", log);
        Assert.DoesNotContain(log, m => m.StartsWith("jobFailed") || m.StartsWith("error"));

        var projects = stub.State["projects"].ToList();
        // Projects with an external id are the copied ones. Their statuses are mapped to the
        // PelneNo names, and each owner email is taken from the source data.
        Assert.Equal(["P200 NOTSTARTED admin@lanverex.example", "P300 CLOSED kari.lund@lanverex.example"], projects
            .Where(p => Text(p, "externalId") != null).Select(p => $"{Text(p, "projectNumber")} {Text(p, "status")} {Text(p, "ownerEmail")}"));

        // Resolves a value's project id to a project number through the state's projects list.
        string Number(JsonNode value) => Text(projects.FirstOrDefault(p => Text(p, "id") == Text(value, "projectId")), "projectNumber");
        var hours = stub.State["dataValues"].Where(v => PelneNoState.Number(v, "dataSourceId") == 20)
            .Select(v => $"{Text(v, "externalId")} {Number(v)} {Text(v, "dimension")} {Text(v, "value")} {Text(v, "dimension2")}").Order();
        // Each row is external id, project number, dimension, value, dimension2, sorted.
        // Transaction 5003 has no project, so its number and dimension are blank. The leading row
        // is value 902, which survived.
        Assert.Equal([
            "   1 ",
            "5001 P100 7c1d9e2f-3a4b-4c5d-8e6f-0a1b2c3d4e5f 7.5 Design",
            "5002 P300 2e8f4a6b-9c0d-4e1f-a2b3-c4d5e6f7a8b9 4.0 Inspection",
            "5003   1.5 Meeting",
            "5004 P200 7c1d9e2f-3a4b-4c5d-8e6f-0a1b2c3d4e5f 3.25 Planning"], hours);
    }

    [Theory]
    [InlineData(ProjectStatus.Complete, "CLOSED")]
    [InlineData(ProjectStatus.Active, "INPROGRESS")]
    [InlineData(ProjectStatus.NotStarted, "NOTSTARTED")]
    public void ProjectHandler_AddsTheProjectsWithACodePelneNoLacks_WithTheMappedStatus(ProjectStatus status, string expected)
    {
        // Project A has no PelneNo project with its code, while B matches one by number, so only A
        // is to be added. The status is mapped per case, and with the remaining lists empty the
        // owner email is null.
        var handler = new ProjectHandler([new Project { Code = "A", Status = status, ProjectManagerCode = 1 }, new Project { Code = "B" }],
            [new Api.Model.V1.Projects.Project { ProjectNumber = "B" }], [], []);

        var added = Assert.Single(handler.GetSyncList().ProjectsToAdd);
        Assert.Equal(("A", expected, null), (added.ProjectNumber, added.Status, added.OwnerEmail));
    }

    [Fact]
    public void HourHandler_CutsTheComments_AndFillsWhatATransactionLacks()
    {
        var handler = new HourHandler(20, [], [
            new TimeTransaction { Id = 7, Hours = 2.5m, Date = new DateTime(2024, 5, 2), Comment = new string('c', 300), InternalComment = new string('i', 150) },
            new TimeTransaction { Id = 8 }], [], [], []);

        var values = handler.GetSyncList().ValuesToAdd;
        // The 300-character comment is cut to 255 characters. The 150-character internal comment,
        // written to Dimension4, is cut to 100.
        Assert.Equal((20, "7", 2.5, new DateTime(2024, 5, 2), 255, 100), (values[0].DataSourceId, values[0].ExternalId, values[0].Value,
            values[0].ValueDate, values[0].Description.Length, values[0].Dimension4.Length));
        // Transaction 8 sets nothing, so this shows the defaults: 0 hours, empty strings and no
        // project.
        Assert.Equal((0.0, "", "", null), (values[1].Value, values[1].Description, values[1].Dimension4, values[1].ProjectId));
        // A transaction without a date is dated today. Only the date part is compared.
        Assert.Equal(DateTime.Today, values[1].ValueDate.Date);
    }
}
