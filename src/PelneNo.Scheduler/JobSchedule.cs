/*
 * Runs plugin job classes through Quartz for jobs read from a service. SetLogger must be called
 * first, because the other methods use the static logger without a null check. SetJobSchedule
 * fetches the job list and, if no plugins were imported, loads them with MEF from the entry
 * assembly's folder. ScheduleJobs then matches each enabled job to a plugin by its runtime type
 * name and adds it with a cron trigger to the scheduler held in Schedule. ExecuteJobOnce starts
 * one job immediately, and CancelSchedule shuts down whichever scheduler Schedule holds at that
 * moment.
 */
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;
using Quartz;
using Quartz.Impl;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;


namespace PelneNo.Scheduler
{
    [Export(typeof(ISchedule))]
    public class JobSchedule : ISchedule
    {
        public IScheduler? Schedule { get; set; }

        /// <summary>
        /// Static, so calling SetLogger on any instance replaces the logger for every instance.
        /// </summary>
        private static ILogger? logger;

        private ILoggerFactory? loggerFactory;

        /// <summary>
        /// Filled by MEF composition, either by a host container or by LoadJobPlugins; until then
        /// it is null and the ! dereferences below throw.
        /// </summary>
        [ImportMany(typeof(IPelneNoJob))]
        public IEnumerable<IPelneNoJob>? JobsPlugins;

        private CompositionContainer? container;

        public JobSchedule()
        {

        }

        public void SetLogger(ILoggerFactory factory)
        {
            loggerFactory = factory;
            logger = factory.CreateLogger(typeof(JobSchedule));
        }

        /// <summary>
        /// Set job schedule
        /// </summary>
        public async Task SetJobSchedule(IPelneNoService service)
        {

            try
            {
                logger!.LogDebug($"Connecting to PelneNo API");
                logger.LogDebug($"Loading jobs");


                var jobPluginsCount = JobsPlugins!.Count();

                logger.LogDebug($"###### Jobs plugins registered:{jobPluginsCount} ####################{Environment.NewLine}");
                var jobs = await service.GetJobs();

                // Plugins are loaded only when none were imported, so a non-empty set is never
                // reloaded.
                if (jobPluginsCount == 0)
                {
                    LoadJobPlugins();
                    jobPluginsCount = JobsPlugins!.Count();
                }

                // A null job list and an empty plugin set both end here with the same warning.
                if (jobs != null && jobPluginsCount > 0)
                {
                    await ScheduleJobs(service, jobs);
                }
                else
                {
                    logger.LogWarning($"No jobs returned from API");
                }
            }
            catch (Exception ex)
            {
                logger!.LogError(1, ex, "Failed to schedule jobs");
                // Rethrows after logging, so callers still see the original exception and stack
                // trace.
                throw;
            }
        }

        /// <summary>
        /// Schedule the gven jobs
        /// </summary>
        private async Task ScheduleJobs(IPelneNoService service, IEnumerable<Job> jobs)
        {

            logger!.LogDebug($"Initializing schedule");
            Schedule = await new StdSchedulerFactory().GetScheduler();
            int index = 0;

            logger.LogDebug($"Number of jobs: {jobs.Count()}({jobs.Where(j => j.Enabled).Count()} active)");

            foreach (var job in jobs)
            {

                if (!job.Enabled)
                {
                    logger.LogWarning($"Job '{job.Name}' is disabled.");
                    continue;
                }

                logger.LogDebug($"Loading {job.JobType.ClassName} assembly for job {job.Name}");

                // Only the simple type name is compared, without the namespace, and the first
                // match wins.
                var jobPlugin = JobsPlugins?.FirstOrDefault(j => j.GetType().Name == job.JobType.ClassName);

                if (jobPlugin == null)
                {
                    // Jobs added before this point stay on the scheduler, but Start is never
                    // reached.
                    throw new Exception($"Assembly {job.JobType.ClassName} not found");
                }

                // Each scheduled job receives these entries under these keys in its data map.
                var dataMap = new JobDataMap
                {
                    { "service", service },
                    { "job", job },
                    { "startTime", DateTime.UtcNow },
                    { "loggerFactory", loggerFactory! }
                };

                // The pre-increment gives the first enabled job the identity job1/group1 and its
                // trigger myTrigger1/group1; the names are unique within one call only.
                var iJob = JobBuilder.Create(jobPlugin.GetType())
                    .WithIdentity("job" + ++index, "group" + index)
                    .UsingJobData(dataMap)
                    .Build();

                var trigger = TriggerBuilder.Create()
                    .WithIdentity("myTrigger" + index, "group" + index)
                    .StartNow()
                    .WithCronSchedule(job.CronExpression)
                    .Build();

                await Schedule.ScheduleJob(iJob, trigger);
            }

            await Schedule.Start();
        }

 

        /// <summary>
        /// CANCEL SCHEDULE
        /// </summary>
        public async Task CancelSchedule()
        {

            // Passing true waits for running jobs to finish; this throws if no schedule was ever
            // created.
            await Schedule!.Shutdown(true);
        }


        private void LoadJobPlugins()
        {
            var localAssemblyPath = Path.GetDirectoryName(Assembly.GetEntryAssembly()!.Location);

            logger!.LogInformation("Try load plugins from " + localAssemblyPath);

            // If the entry assembly's directory cannot be found, the current directory is searched
            // instead.
            var catalog = new DirectoryCatalog(string.IsNullOrEmpty(localAssemblyPath) ? @".\" : localAssemblyPath);

            container = new CompositionContainer(catalog);

            try
            {
                // Composition errors are only logged, so JobsPlugins can stay null or empty after
                // this call.
                container.ComposeParts(this);
            }
            catch (CompositionException ex)
            {
                logger.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// EXECUTE JOB ONCE
        /// </summary>
        public async Task ExecuteJobOnce(
            IPelneNoService service,
            ILoggerFactory factory,
            Job job)
        {

            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            // Plugins are not loaded here, so SetJobSchedule or a host composition must have
            // filled JobsPlugins first.
            var jobPlugin = JobsPlugins?.FirstOrDefault(j => j.GetType().Name == job.JobType.ClassName);

            if (jobPlugin == null)
            {
                // A missing plugin is reported as ArgumentNullException with the class name as the
                // message.
                throw new ArgumentNullException($"{job.JobType.ClassName} is not found in assembly");
            }

            var schedule = await new StdSchedulerFactory().GetScheduler();
            // Replaces any earlier scheduler in Schedule, so CancelSchedule then shuts down this
            // one.
            Schedule = schedule;

            var dataMap = new JobDataMap
            {
                { "loggerFactory", factory },
                { "service", service },
                { "startTime", DateTime.UtcNow },
                { "job", job }
            };

            // Random GUID identities keep a one-off run from clashing with the job1/group1 names
            // used by ScheduleJobs.
            var iJob = JobBuilder.Create(jobPlugin.GetType())
                .WithIdentity(Guid.NewGuid().ToString(), Guid.NewGuid().ToString())
                .UsingJobData(dataMap)
                .Build();

            var trigger = TriggerBuilder.Create()
                .WithIdentity(Guid.NewGuid().ToString(), Guid.NewGuid().ToString())
                .StartNow()
                .WithSimpleSchedule()
                .Build();


            await schedule.ScheduleJob(iJob, trigger);
            await schedule.Start();
        }

        public int GetJobsPluginsCount()
        {
            // Throws if plugins were never composed.
            return JobsPlugins!.Count();
        }

 



    }
}
