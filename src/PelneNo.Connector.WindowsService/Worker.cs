/*
 * Ties the connector's lifetime to the host's. ExecuteAsync awaits the initializer's Start, waits
 * one second, logs that it is running and returns. The connector keeps running until the host
 * stops. StopAsync awaits the initializer's Shutdown before the base stop cancels the stopping
 * token and waits for ExecuteAsync.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using PelneNo.Connector.Initializer;

namespace PelneNo.Connector.WindowsService.Worker
{
    public class Worker : BackgroundService
    {
        private readonly ILogger<Worker> _logger;
        private readonly InitializeConnector _initializer;

        public Worker(ILogger<Worker> logger, InitializeConnector initializer)
        {
            _logger = logger;
            _logger.LogInformation("PelneNo Connect windows service initialize");

            _initializer = initializer;
        }

        public override async Task StartAsync(CancellationToken cancellationToken)
        {
            _logger.LogInformation("PelneNo Connect windows service start");
            await base.StartAsync(cancellationToken);
        }

        public override async Task StopAsync(CancellationToken cancellationToken)
        {
            _logger.LogInformation("PelneNo Connect windows service stop");

            // Shutdown runs before base.StopAsync, so the connector is torn down while the
            // stopping token is still uncancelled and ExecuteAsync may still be in its delay.
            await _initializer.Shutdown();
            await base.StopAsync(cancellationToken);
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("PelneNo Connect windows service execute");

            await _initializer.Start();

            // If the host stops within this second, the delay throws OperationCanceledException
            // and the running message is skipped.
            await Task.Delay(1000, stoppingToken);
            _logger.LogInformation("PelneNo Connect windows service initializer up and running");
        }
    }
}
