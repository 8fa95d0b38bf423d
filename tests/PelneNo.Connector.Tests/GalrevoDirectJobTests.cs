/*
 * Exercises GalrevoDirectJob and its parts: config validation, the alternate-number rule, the
 * shift query string, DataListSyncer, ValueService and a full run. The full run serves
 * StubFixture's app again over https with a short-lived certificate, points the job's authority
 * and API URL at it through environment variables, and runs the job twice to show list items are
 * added once and each day's values are replaced. The unit tests share LoadedSyncer, which resets
 * three data lists with known item ids before loading a syncer over the API client.
 */
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using PelneNo.Api.Client;
using PelneNo.Api.Model.Clients;
using PelneNo.Connector.Common.Extensions;
using PelneNo.Jobs.Galrevo.Direct.JobParts;
using PelneNo.Jobs.Galrevo.Direct.Model;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

namespace PelneNo.Connector.Tests;

public class GalrevoDirectJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    private static Job Job(int id) => new()
    {
        Id = id, Enabled = true, ConnectorId = Guid.Parse(StubFixture.ConnectorId), JobType = new JobType { ClassName = "GalrevoDirectJob" },
    };

    private JsonArray Items(int listId) => (JsonArray)PelneNoState.Get(stub.State.Find("dataLists", "id", listId.ToString()), "items")!;

    /// <summary>
    /// A null identifier maps to a null id, to match values with no sub-resource; otherwise the
    /// identifier must occur exactly once or Single throws.
    /// </summary>
    private string? Item(int listId, string? identifier) =>
        identifier == null ? null : PelneNoState.Text(Items(listId).Single(i => PelneNoState.Text(i, "identifier") == identifier), "id");

    private List<JsonNode> Values(int dataSourceId) => stub.State["dataValues"].Where(v => PelneNoState.Number(v, "dataSourceId") == dataSourceId).ToList()!;

    /// <summary>
    /// Finds the one value of data source 30 for a day, resource, sub-resource and shift: the day
    /// is local midnight in Oslo converted to UTC, and the dimensions hold list item ids, not
    /// names. Single also proves that combination has no duplicate.
    /// </summary>
    private double Value(DateTime day, string resource, string? subResource, string shift) => Values(30).Where(v =>
            PelneNoState.Date(PelneNoState.Text(v, "valueDate")!) == day.ConvertToUtc("Europe/Oslo") && PelneNoState.Text(v, "dimension") == Item(31, resource)
            && PelneNoState.Text(v, "dimension2") == Item(32, subResource) && PelneNoState.Text(v, "dimension3") == Item(33, shift))
        .Select(v => (double)PelneNoState.Get(v, "value")!).Single();

    /// <summary>
    /// The stand-ins again on an https loopback port: MSAL takes only https authorities. Its certificate is made here and
    /// trusted (the current user's root store) until the returned action is run.
    /// </summary>
    private static async Task<(string Url, Func<Task> Stop)> StartHttpsStandIns()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddIpAddress(IPAddress.Loopback);
        request.CertificateExtensions.Add(names.Build());
        // Validity runs from a day before now to a day after, so the certificate is valid at once
        // and lapses on its own if the cleanup never runs.
        using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        var pfx = Path.GetTempFileName();
        File.WriteAllBytes(pfx, certificate.Export(X509ContentType.Pfx));
        // Port 0 lets the OS pick a free port; app.Urls gives the bound address once the app has
        // started.
        var app = StubApp.Build(["--urls", "https://127.0.0.1:0", "--Kestrel:Certificates:Default:Path=" + pfx]);
        await app.StartAsync();
        // The PFX is deleted only after StartAsync, once Kestrel has loaded the certificate from
        // it.
        File.Delete(pfx);
        using var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        root.Open(OpenFlags.ReadWrite);
        root.Add(X509CertificateLoader.LoadCertificate(certificate.RawData));
        // A copy from the same bytes is captured by the cleanup action so Remove can find the
        // added root certificate again.
        var trusted = X509CertificateLoader.LoadCertificate(certificate.RawData);
        return (app.Urls.First(), async () =>
        {
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(trusted);
            await app.DisposeAsync();
        });
    }

    [Fact]
    public async Task Job_SignsIn_AddsNewListItemsOnce_AndReplacesEachDayWithOneValuePerResourceMachineAndShift()
    {
        var (today, yesterday) = (DateTime.Today, DateTime.Today.AddDays(-1));
        var (url, stop) = await StartHttpsStandIns();
        try
        {
            Environment.SetEnvironmentVariable("GalrevoDirect__Locations__0__Authority", url + "/tfp/galrevo/direct/");
            Environment.SetEnvironmentVariable("GalrevoDirect__Locations__0__ApiUrl", url + "/production/");
            // A stale value for yesterday is seeded; the final count of 13 shows the job replaced
            // that day's values rather than adding to them.
            stub.State.Add("dataValues", StubFixture.Node(new { dataSourceId = 30, valueDate = yesterday.ConvertToUtc("Europe/Oslo"), value = 999.0 }));

            await stub.RunJobOnce(Job(30));
            // A second run must neither add list items again nor duplicate values.
            await stub.RunJobOnce(Job(30));
            // Keeps the https app up until both runs have logged Job finished.
            await StubFixture.WaitFor(() => stub.LogMessages(30).Count(m => m == "jobFinished: Job finished") == 2);
        }
        finally
        {
            // Runs even when the job fails, so the self-signed root does not stay in the current
            // user's store.
            await stop();
        }

        Assert.DoesNotContain(stub.LogMessages(30), m => m.StartsWith("error"));
        Assert.Equal(["PRESS1", "PRESS2", "M-101", "M-102", "M-201", "SAW1"], Items(31).Select(i => PelneNoState.Text(i, "identifier")));
        Assert.Equal(["BRACKET", "COATING", "FRAME"], Items(32).Select(i => PelneNoState.Text(i, "identifier")));
        Assert.Equal(["DAY", "EVENING", "NIGHT"], Items(33).Select(i => PelneNoState.Text(i, "identifier")));

        // Today: day shift 3 machines + 2 resources, evening and night 1 + 1 each; yesterday: day and night 1 + 1 each.
        Assert.Equal(13, Values(30).Count);
        // Values are matched by the item ids the lists hold; machine rows such as M-201 have no
        // sub-resource and match a null dimension2.
        Assert.Equal(200, Value(today, "PRESS1", "BRACKET", "DAY"));
        Assert.Equal(45, Value(today, "PRESS2", "COATING", "DAY"));
        Assert.Equal(45, Value(today, "M-201", null, "DAY"));
        Assert.Equal(120, Value(today, "M-101", null, "DAY"));
        Assert.Equal(65, Value(yesterday, "SAW1", "FRAME", "NIGHT"));
    }

    [Fact]
    public async Task Job_WithAnInvalidJobPartConfig_IsHaltedAndFails()
    {
        var config = JsonConvert.SerializeObject(new { Location = "moi", DataSourceId = 30 });
        stub.State["jobs"].Add(StubFixture.Node(new
        {
            id = 31, name = "Galrevo invalid", enabled = true, connectorId = StubFixture.ConnectorId, jobType = new { className = "GalrevoDirectJob" },
            jobParts = new[] { new { id = 31, jobId = 31, name = "Produced", jobPartType = "ProducedPrShiftJobPart", enabled = true, config } },
        }));

        await stub.RunJobOnce(Job(31));

        // An invalid part config halts the whole job: the validation error goes into the exception
        // of a single error entry and the job ends as failed.
        Assert.Equal(["jobStarted: Job started", "error: Direct data job was halted, see error log", "jobFailed: Job failed"], stub.LogMessages(31));
        var error = stub.State["logMessages"].Single(m => PelneNoState.Number(m, "jobId") == 31 && PelneNoState.Text(m, "type") == "error");
        Assert.Contains("Missing ResourceListId Config", PelneNoState.Text(error, "exception"));
    }

    [Theory]
    [InlineData("{}", "Missing Location Config, expected: moi, egs or ott")]
    [InlineData("{'Location':'moi'}", "Missing DataSource Config")]
    [InlineData("{'Location':'moi','DataSourceId':1}", "Missing ResourceListId Config")]
    [InlineData("{'Location':'moi','DataSourceId':1,'ResourceListId':2}", "Missing SubResourceListId Config")]
    [InlineData("{'Location':'moi','DataSourceId':1,'ResourceListId':2,'SubResourceListId':3,'ShiftConfig':{}}", "Missing ShiftConfig.ShiftListId. Cannot be empty or 0")]
    [InlineData("{'Location':'moi','DataSourceId':1,'ResourceListId':2,'SubResourceListId':3}", null)]
    public void JobPartConfig_IsValidated(string config, string? error)
    {
        // Each case adds the field the previous one lacked, so the message moves down the check
        // order; an empty ShiftConfig object fails, while leaving ShiftConfig out is valid.
        var validate = () => ProducedJobPartConfig.GetValidatedConfig(new JobPart { Config = config });
        if (error == null)
            Assert.Equal(3, validate()!.SubResourceListId);
        else
            Assert.Equal(error, Assert.Throws<ApplicationException>(validate).Message);
    }

    [Theory]
    [InlineData("*", "COATING", "PRESS2", "coating", true)]
    [InlineData("*", "COATING", "PRESS2", null, false)]
    [InlineData("press1", "FRAME", "PRESS1", "frame", true)]
    [InlineData("PRESS1", "FRAME", "PRESS2", "FRAME", false)]
    [InlineData("PRESS1", "FRAME", "PRESS1", "BRACKET", false)]
    public void AlternateNumberChecker_MatchesResourceAndSubResource_OrAnyResourceForAStar(string resource, string subResource, string producedResource, string? producedSub, bool expected)
    {
        // As the cases show, a star matches any produced resource, case is ignored, and a null or
        // different sub-resource does not match.
        var checker = new AlternateNumberChecker([new AlternativeNumber { Resource = resource, SubResource = subResource }]);
        Assert.Equal(expected, checker.ShouldUseAlternateNumber(new ProducedPrShift { Resource = producedResource, SubResource = producedSub }));
    }

    /// <summary>
    /// Seconds are dropped, so 23:59:59 becomes 23:59, and the colon is percent-encoded as %3A.
    /// </summary>
    [Theory]
    [InlineData("2026-03-05", "06:00:00", "14:00:00", "date=2026-03-05&shiftStart=06%3A00&shiftEnd=14%3A00")]
    [InlineData("2026-12-24", "22:30:00", "23:59:59", "date=2026-12-24&shiftStart=22%3A30&shiftEnd=23%3A59")]
    public void DateWithShiftRequest_AsksForTheDateAndShiftInHoursAndMinutes(string date, string start, string end, string expected) =>
        Assert.Equal(expected, new DateWithShiftRequest(DateTime.Parse(date), TimeSpan.Parse(start), TimeSpan.Parse(end)).GetQueryParams());

    private async Task<DataListSyncer> LoadedSyncer(ProducedPerResourceJobConfig config)
    {
        // Each list is replaced by items whose id is listId * 100 + index, so PRESS1, BRACKET and
        // DAY get ids 3500, 3600 and 3700, which the ValueService test expects as dimensions.
        foreach (var (id, items) in new[] { (35, new[] { "PRESS1" }), (36, new[] { "BRACKET" }), (37, new[] { "DAY" }) })
        {
            stub.State.RemoveWhere("dataLists", l => PelneNoState.Number(l, "id") == id);
            stub.State["dataLists"].Add(StubFixture.Node(new { id, items = items.Select((identifier, i) => new { id = id * 100 + i, identifier }) }));
        }
        var syncer = new DataListSyncer(PelneNoApi.Create("connector-dev", "dev-secret", ApiMode.Debug).Version1, config);
        await syncer.Load();
        return syncer;
    }

    [Fact]
    public async Task DataListSyncer_AddsOnlyNewNames_TrimmedAndUpperCase_MachinesToTheResourceList_AndTheConfiguredShifts()
    {
        var config = new ProducedPerResourceJobConfig
        {
            ResourceListId = 35, SubResourceListId = 36,
            ShiftConfig = new ShiftConfig { ShiftListId = 37, Shifts = [new Shift { Identifier = "day" }, new Shift { Identifier = "Night" }] },
        };
        var syncer = await LoadedSyncer(config);
        // ' press1 ' is trimmed and upper-cased to the existing PRESS1, 'Saw 1' and 'saw 1' become
        // one SAW 1, the empty sub-resource is not added and 'bracket' already exists, so only
        // FRAME joins list 36.
        await syncer.SyncDataList(new ProducedPrShiftResult { Resources = [
            new ProducedPrShift { Resource = " press1 ", SubResource = "" }, new ProducedPrShift { Resource = "Saw 1", SubResource = "bracket" },
            new ProducedPrShift { Resource = "saw 1", SubResource = "Frame" }] });
        // Machine names go into resource list 35, after the resources.
        await syncer.SyncDataList(new ProducedByMachinePrShiftResult { Machines = [new ProducedByMachinePrShift { Machine = "m-101" }] });

        Assert.Equal(["PRESS1", "SAW 1", "M-101"], Items(35).Select(i => PelneNoState.Text(i, "identifier")));
        Assert.Equal(["BRACKET", "FRAME"], Items(36).Select(i => PelneNoState.Text(i, "identifier")));
        // DAY was already there; only the configured Night shift is added, upper-cased.
        Assert.Equal(["DAY", "NIGHT"], Items(37).Select(i => PelneNoState.Text(i, "identifier")));
        // The syncer's resource list holds the ids the server assigned, in the same order.
        Assert.Equal(Items(35).Select(i => PelneNoState.Text(i, "id")), syncer.ResourceList.Select(i => i.Id.ToString()));
    }

    [Fact]
    public async Task ValueService_SumsPerResourceAndMachine_TakesNumber2WhereARuleSays_AndDimensionsFromTheLists()
    {
        var config = new ProducedPerResourceJobConfig
        {
            DataSourceId = 9, ResourceListId = 35, SubResourceListId = 36, TimeZone = "Europe/Oslo",
            ShiftConfig = new ShiftConfig { ShiftListId = 37 },
            AlternativeNumbers = [new AlternativeNumber { Resource = "*", SubResource = "BRACKET" }],
            MachineAlternativeNumbers = [new MachineAlternativeNumber { Machine = "press1" }],
        };
        var syncer = await LoadedSyncer(config);
        var produced = new List<ProducedPrShift>
        {
            new() { Resource = "PRESS1", SubResource = "BRACKET", Number = 10, Number2 = 8 }, new() { Resource = "PRESS1", SubResource = "BRACKET", Number = 5, Number2 = 4 },
            new() { Resource = "PRESS1", SubResource = "OTHER", Number = 7, Number2 = 1 },
        };
        var machines = new List<ProducedByMachinePrShift> { new() { Machine = "PRESS1", Number = 3, Number2 = 2 }, new() { Machine = "UNKNOWN", Number = 6 } };
        var date = new DateTime(2026, 7, 1);

        // PRESS1/BRACKET uses Number2 under the star rule, 8 + 4 = 12; PRESS1/OTHER keeps Number 7
        // and, as OTHER is in no list, an empty dimension2; machine PRESS1 takes Number2, 2, under
        // the machine rule with a null dimension2; UNKNOWN gives 6 with an empty dimension.
        var withShift = new ValueService(config).CreateDataValues(date, produced, machines, new Shift { Identifier = "day" }, config, syncer);
        var withoutShift = new ValueService(config).CreateDataValues(date, [], [new() { Machine = "UNKNOWN", Number = 1 }], null, config, syncer);

        Assert.Equal([(12.0, "3500", "3600"), (7.0, "3500", ""), (2.0, "3500", null), (6.0, "", null)], withShift.Select(v => (v.Value, v.Dimension, v.Dimension2)));
        // Every value gets the data source, the date as local midnight in Oslo summer time, UTC+2,
        // so 22:00 UTC the day before, and the shift's item id.
        Assert.All(withShift, v => Assert.Equal((9, new DateTime(2026, 6, 30, 22, 0, 0), "3700"), (v.DataSourceId, v.ValueDate, v.Dimension3)));
        // With no shift, Dimension3 stays null.
        Assert.Null(Assert.Single(withoutShift).Dimension3);
    }
}
