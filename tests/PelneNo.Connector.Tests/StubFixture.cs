using System.Reflection;
using System.Runtime.Loader;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.DataService;
using PelneNo.Connector.Initializer;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelneNo.Connector.Tests;

/// <summary>
/// The stand-ins started in-process on a free loopback port; the connector's Debug mode is pointed at them.
/// </summary>
public sealed class StubFixture : IAsyncLifetime
{
    /// <summary>
    /// Used both as the service's connector id and in the jobs the tests add.
    /// </summary>
    public const string ConnectorId = "3f2a8c1e-5b7d-4e9a-8c6f-1d2e3f4a5b6c";

    public WebApplication App { get; private set; }
    public string Url { get; private set; }
    public PelneNoState State => App.Services.GetRequiredService<PelneNoState>();
    /// <summary>
    /// Debug level, so the jobs' debug messages are also emitted.
    /// </summary>
    public ILoggerFactory LoggerFactory { get; } = Microsoft.Extensions.Logging.LoggerFactory.Create(b => b.SetMinimumLevel(LogLevel.Debug));

    static StubFixture()
    {
        // MEF loads the scheduler and the plug-ins from the entry assembly's folder. The test host's folder also holds
        // test-platform assemblies that MEF cannot read, so the entry assembly is the service's, from a folder holding
        // only the product's assemblies.
        var folder = Path.Combine(AppContext.BaseDirectory, "service");
        Directory.CreateDirectory(folder);
        // Overwrites existing files, so each run copies the current build's assemblies.
        foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "PelneNo.*.dll"))
            File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
        // Loaded into a separate load context named "service", not the default one.
        Assembly.SetEntryAssembly(new AssemblyLoadContext("service").LoadFromAssemblyPath(Path.Combine(folder, "PelneNo.Connector.WindowsService.dll")));
    }

    public async Task InitializeAsync()
    {
        // Port 0 lets the OS choose a free port.
        App = StubApp.Build(["--urls", "http://127.0.0.1:0"]);
        await App.StartAsync();
        // The bound URL is known only after the start, so the environment variable is set here.
        Url = App.Urls.First();
        Environment.SetEnvironmentVariable("PELNENO_API_URL", Url);
    }

    public async Task DisposeAsync() => await App.DisposeAsync();

    /// <summary>
    /// DebugMode sends the service's API calls to the stub.
    /// </summary>
    public PelneNoService CreateService() => new(LoggerFactory, Options.Create(new PelneNoConfig
    {
        ConnectorId = ConnectorId,
        ApiClientId = "connector-dev",
        ApiSecret = "dev-secret",
        DebugMode = true,
    }));

    /// <summary>The scheduler as the service loads it, with the job plug-ins from the output folder.</summary>
    public async Task<ISchedule> CreateScheduler()
    {
        var schedule = await new ScheduleRetriever(LoggerFactory).GetScheduler();
        schedule!.SetLogger(LoggerFactory);
        return schedule;
    }

    /// <summary>Runs the job once through the scheduler's plug-in path and waits for its finished or failed log message.</summary>
    public async Task RunJobOnce(Job job)
    {
        // Counted before the run, so end messages from earlier runs of the same job id do not end
        // the wait. A job part's jobFailed also counts.
        var ended = EndMessages(job.Id);
        var schedule = await CreateScheduler();
        await schedule.ExecuteJobOnce(CreateService(), LoggerFactory, job);
        // Waits up to 60 seconds; a job that logs neither message makes this throw
        // TimeoutException.
        await WaitFor(() => EndMessages(job.Id) > ended, 60);
        // Cancelled only after the wait, so the job is not cut short.
        await schedule.CancelSchedule();
    }

    /// <summary>The log messages the stand-in received for a job, as "type: message".</summary>
    public List<string> LogMessages(int jobId)
    {
        // Locked because a running job may still be adding messages to the stub.
        lock (State)
            return State["logMessages"]
                .Where(m => PelneNoState.Number(m, "jobId") == jobId)
                .Select(m => $"{PelneNoState.Text(m, "type")}: {PelneNoState.Text(m, "message")}").ToList();
    }

    /// <summary>How many items of a stand-in collection match.</summary>
    public int Count(string collection, Func<JsonNode, bool> match)
    {
        lock (State)
            return State[collection].Count(i => match(i!));
    }

    private int EndMessages(int jobId) => LogMessages(jobId).Count(m => m.StartsWith("jobFinished") || m.StartsWith("jobFailed"));

    /// <summary>
    /// Polls every 100 ms and throws TimeoutException once the given seconds (20 by default) have
    /// passed.
    /// </summary>
    public static async Task WaitFor(Func<bool> condition, int seconds = 20)
    {
        var until = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.UtcNow > until)
                throw new TimeoutException("Condition not met in time");
            await Task.Delay(100);
        }
    }

    /// <summary>
    /// Round-trips through JSON to get a node with no parent. Member names are kept as written, so
    /// the anonymous members must use the stub's camelCase names.
    /// </summary>
    public static JsonNode Node(object o) => JsonNode.Parse(System.Text.Json.JsonSerializer.Serialize(o))!;
}
