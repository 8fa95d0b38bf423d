/*
 * Builds a generic host that runs as a Windows service and starts it. Logging goes through a
 * Serilog logger built from host configuration. Shared and connector services are registered
 * before the Worker hosted service, which depends on them. Main builds the returned builder and
 * blocks in Run until the host shuts down.
 */
using PelneNo.Connector.Common;
using PelneNo.Connector.Initializer;
using PelneNo.Connector.WindowsService.Worker;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Serilog;

namespace PelneNo.Connector.WindowsService.Worker;

public class Program
{
    public static void Main(string[] args)
    {
        CreateHostBuilder(args).Build().Run();
    }

    public static HostApplicationBuilder CreateHostBuilder(string[] args)
    {
        var host = Host.CreateApplicationBuilder(args);
        host.Services.AddWindowsService(opts => { opts.ServiceName = "PelneNo Connect Service"; });

        // Sinks and levels come only from configuration, so an empty configuration yields a logger
        // that writes nothing.
        var logger = new LoggerConfiguration()
            .ReadFrom.Configuration(host.Configuration)
            .CreateLogger();

        // Passing true makes the logging provider dispose this logger, flushing it, when the host
        // disposes logging.
        host.Logging.AddSerilog(logger, true);

        host.Services.RegisterCommon(host.Configuration);
        host.Services.RegisterConnector();
        host.Services.AddHostedService<Worker>();

        return host;
    }
}
