/*
 * Starts the Windows service host against StubFixture and checks its lifecycle: the heartbeat
 * schedule, the hub's ExecuteJob, StopConnector and StartConnector commands, token reuse and
 * refusal, hub reconnection after token expiry, and how the internal client reports error answers.
 * Command-line settings build the host, the fixture's hub context sends the commands, and each
 * test waits on event and heartbeat counts in the fixture's state.
 */
using System.Net;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal;
using PelneNo.Api.Model.Clients;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.DataService;
using Program = PelneNo.Connector.WindowsService.Worker.Program;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

namespace PelneNo.Connector.Tests;

public class ConnectorServiceTests(StubFixture stub) : IClassFixture<StubFixture>
{
    /// <summary>
    /// Passed as command-line arguments, so each --PelneNo:Key=value sets the PelneNo configuration
    /// section the host reads; other tests append their own entries to this array.
    /// </summary>
    public static readonly string[] Settings =
    [
        "--PelneNo:ConnectorId=" + StubFixture.ConnectorId, "--PelneNo:ApiClientId=connector-dev",
        "--PelneNo:ApiSecret=dev-secret", "--PelneNo:DebugMode=true",
    ];

    private int Events(string name) => stub.Count("events", e => PelneNoState.Text(e, "name") == name);

    private int Heartbeats => stub.Count("heartbeats", _ => true);

    [Fact]
    public async Task Service_SchedulesTheHeartbeat_AndFollowsTheHubCommands()
    {
        // A six-field expression with a seconds field fires every second, so heartbeats arrive
        // quickly and a halted scheduler shows within seconds.
        PelneNoState.Set(stub.State.Find("jobs", "id", "1")!, "cronExpression", "* * * * * ?");
        using var host = Program.CreateHostBuilder(Settings).Build();
        await host.StartAsync();
        await StubFixture.WaitFor(() => Events("SendConnectorStarted") == 1 && Heartbeats > 0);

        var hub = stub.App.Services.GetRequiredService<IHubContext<SystemHub>>();
        var job = new Job { Id = 1, Name = "Heartbeat", Enabled = true, ConnectorId = Guid.Parse(StubFixture.ConnectorId), JobType = new JobType { ClassName = "HeartbeatJob" } };
        await hub.Clients.All.SendAsync("ExecuteJob", job);
        await StubFixture.WaitFor(() => Events("SendJobExecuted") == 1);

        await hub.Clients.All.SendAsync("StopConnector", StubFixture.ConnectorId);
        await StubFixture.WaitFor(() => Events("SendConnectorStopped") == 1);
        var beats = Heartbeats;
        // With a one-second schedule, 2.5 seconds would bring at least two beats if StopConnector
        // had not halted the scheduler.
        await Task.Delay(2500);
        Assert.Equal(beats, Heartbeats);

        await hub.Clients.All.SendAsync("StartConnector", StubFixture.ConnectorId);
        // The restart is counted as a second SendConnectorStarted event, and heartbeats must climb
        // past the count taken while stopped.
        await StubFixture.WaitFor(() => Events("SendConnectorStarted") == 2 && Heartbeats > beats);

        await host.StopAsync();
        Assert.Equal(1, Events("SendConnectorShutdown"));
    }

    [Fact]
    public async Task Token_IsKeptUntilItExpires_AndAWrongSecretStopsTheStart()
    {
        // Counts issued tokens under a lock on the list; each step checks the growth from the
        // starting count, because other tests share the fixture.
        int Tokens() { lock (stub.State.Tokens) return stub.State.Tokens.Count; }
        var tokens = Tokens();
        var api = PelneNoApi.Create("connector-dev", "dev-secret", ApiMode.Debug);
        await api.Version1.Users.GetAll();
        await api.Version1.Users.GetAll();
        // Two calls with one client create only one token, so the client keeps and reuses it.
        Assert.Equal(tokens + 1, Tokens());

        stub.State["clients"].Add(StubFixture.Node(new { clientId = "short-lived", secret = "s", expiresIn = 1 }));
        var shortLived = PelneNoApi.Create("short-lived", "s", ApiMode.Debug);
        await shortLived.Version1.Users.GetAll();
        await shortLived.Version1.Users.GetAll();
        // A token that expires after one second is not reused even for the immediate second call,
        // so this client adds two tokens.
        Assert.Equal(tokens + 3, Tokens());

        using var host = Program.CreateHostBuilder([.. Settings, "--PelneNo:ApiSecret=wrong"]).Build();
        // A host whose secret is refused fails StartAsync, with the 401 status in the message.
        var refused = await Assert.ThrowsAnyAsync<Exception>(() => host.StartAsync());
        Assert.Contains("401 Unauthorized", refused.Message);
    }

    [Fact]
    public async Task Hub_ConnectsAgainAfterItsTokenExpired()
    {
        stub.State["clients"].Add(StubFixture.Node(new { clientId = "hub-short-lived", secret = "s", expiresIn = 1 }));
        var service = new PelneNoService(stub.LoggerFactory, Options.Create(new PelneNoConfig
        {
            ConnectorId = StubFixture.ConnectorId, ApiClientId = "hub-short-lived", ApiSecret = "s", DebugMode = true,
        }));
        await using var hub = service.SystemHubConnection;
        // Waits past the one-second token lifetime so the restart below has to connect with a
        // fresh token.
        await Task.Delay(1500);

        await hub.StopAsync();
        await hub.StartAsync();
        Assert.Equal(HubConnectionState.Connected, hub.State);
    }

    [Fact]
    public async Task ErrorAnswers_AreThrownOrReportedAsTheCallAsks()
    {
        var api = PelneNoInternalApi.Create("connector-dev", "dev-secret", ApiMode.Debug).Internal;

        var missing = await Assert.ThrowsAsync<HttpRequestException>(() => api.Connectors.GetJob(9999));
        Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
        // A missing job makes GetJob throw with the 404 status, while DeleteJobPart reports the
        // same kind of miss as false.
        Assert.False(await api.Connectors.DeleteJobPart(9999, 1));
    }
}

/// <summary>A service of its own: every connected service answers the stand-in's hub commands.</summary>
public class ServiceRunOnceTests(StubFixture stub) : IClassFixture<StubFixture>
{
    private int Heartbeats => stub.Count("heartbeats", _ => true);

    [Fact]
    public async Task Service_WithJobsInItsSettings_RunsThemOnce_AndStopsCleanly()
    {
        string[] runOnce =
        [
            .. ConnectorServiceTests.Settings, "--PelneNo:Jobs:0:Id=1", "--PelneNo:Jobs:0:Enabled=true",
            "--PelneNo:Jobs:0:ConnectorId=" + StubFixture.ConnectorId, "--PelneNo:Jobs:0:JobType:ClassName=HeartbeatJob",
        ];
        var beats = Heartbeats;
        using var host = Program.CreateHostBuilder(runOnce).Build();
        await host.StartAsync();
        await StubFixture.WaitFor(() => Heartbeats == beats + 1);

        await host.StopAsync();
        // Exactly one more heartbeat, even after the stop, shows the job from the settings ran
        // once and was not scheduled again.
        Assert.Equal(beats + 1, Heartbeats);
    }
}
