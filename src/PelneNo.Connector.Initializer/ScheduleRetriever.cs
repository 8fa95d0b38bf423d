/*
 * Loads an ISchedule implementation at runtime with MEF by scanning every DLL in the entry
 * assembly's directory. Composition fills the public imported schedule field. GetScheduler retries
 * with a 30-second wait between attempts and returns null if no implementation is found.
 */
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using PelneNo.Connector.Common;
using System.ComponentModel.Composition.Primitives;
using Microsoft.Extensions.DependencyInjection;

namespace PelneNo.Connector.Initializer;

public class ScheduleRetriever
{
    private static ILogger logger;
    private CompositionContainer? container;
    [Import(typeof(ISchedule))]
    public ISchedule? schedule;

    public ScheduleRetriever(ILoggerFactory loggerFactory)
    {
        logger = loggerFactory.CreateLogger<ScheduleRetriever>();
    }

    public async Task<ISchedule?> GetScheduler()
    {
        int count = 0;
        // The count runs from 0 to 3, so there are at most four attempts. A 30-second delay
        // follows each failed one, including the last, for about two minutes in total.
        while(schedule == null && count < 4)
        {
            var path = Path.GetDirectoryName(Assembly.GetEntryAssembly()!.Location);
            // A new catalog and container on each attempt re-read the directory, so DLLs that
            // appear later can be found.
            var catalog = new DirectoryCatalog(path!, "*.dll");
            logger.LogInformation("Try load Scheduler dll from " + path);
            container = new CompositionContainer(catalog);
            try
            {
                logger.LogInformation("compose parts");
                // Fills the [Import] field. For a single import, MEF fails when there are no
                // matching exports or more than one; that error is logged and treated as not
                // found.
                container.ComposeParts(this);
                logger.LogInformation("compose parts after");

            }
            catch (CompositionException compositionException)
            {
                logger.LogError(compositionException.ToString());
            }

            if (schedule == null)
            {
                count += 1;
                logger.LogWarning("No scheduler assembly found. Trying again in 30 seconds.");
                await Task.Delay((int)TimeSpan.FromSeconds(30).TotalMilliseconds);
            }
        }
        return schedule;
    }

}
