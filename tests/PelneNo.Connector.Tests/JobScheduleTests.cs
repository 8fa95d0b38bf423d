/*
 * Checks the Quartz schedule that the connector builds from the stub's job list. A disabled job
 * gets no job key, and a job whose class name matches no plug-in assembly makes scheduling throw.
 * Each scheduler is cancelled before its assertions run, so a failed assertion does not leave it
 * running.
 */
using PelneNo.Model.Jobs;
using PelneNo.Stubs;
using Quartz;
using Quartz.Impl.Matchers;

namespace PelneNo.Connector.Tests;

public class JobScheduleTests(StubFixture stub) : IClassFixture<StubFixture>
{
    /// <summary>
    /// Appends a job to the shared stub state with the Quartz cron "0 0 * * * ?", which fires every
    /// hour at minute 0. The class name is used both as the job name and as the plug-in the
    /// scheduler looks up.
    /// </summary>
    private void AddJob(int id, bool enabled, string className) => stub.State["jobs"].Add(StubFixture.Node(new
    {
        id, name = className, enabled, connectorId = StubFixture.ConnectorId, cronExpression = "0 0 * * * ?", jobType = new { className },
    }));

    [Fact]
    public async Task Schedule_SkipsADisabledJob_AndRefusesAJobTypeWithNoPlugIn()
    {
        AddJob(2, false, "HeartbeatJob");
        var schedule = await stub.CreateScheduler();
        await schedule.SetJobSchedule(stub.CreateService());
        var scheduled = await schedule.Schedule.GetJobKeys(GroupMatcher<JobKey>.AnyGroup());
        await schedule.CancelSchedule();
        // The expected count is read from the state rather than fixed. The fixture is shared by
        // the whole class, so other tests may have added enabled jobs.
        Assert.Equal(stub.Count("jobs", j => PelneNoState.Text(j, "enabled") == "true"), scheduled.Count);

        AddJob(3, true, "NoSuchJob");
        var other = await stub.CreateScheduler();
        var error = await Assert.ThrowsAsync<Exception>(() => other.SetJobSchedule(stub.CreateService()));
        await other.CancelSchedule();
        Assert.Equal("Assembly NoSuchJob not found", error.Message);
        // Running the same unknown job type once, outside the schedule, fails with
        // ArgumentNullException instead of the assembly message that scheduling gives.
        await Assert.ThrowsAsync<ArgumentNullException>(() => other.ExecuteJobOnce(stub.CreateService(), stub.LoggerFactory,
            new Job { Id = 3, JobType = new JobType { ClassName = "NoSuchJob" } }));
    }
}
