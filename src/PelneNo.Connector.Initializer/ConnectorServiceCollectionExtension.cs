/*
 * Registers the connector initializer and the scheduler loader with dependency injection, so each
 * request gets a new instance.
 */
using Microsoft.Extensions.DependencyInjection;

namespace PelneNo.Connector.Initializer;

public static class ConnectorServiceCollectionExtension
{
    public static void RegisterConnector(this IServiceCollection services)
    {
        services.AddTransient<InitializeConnector>();
        services.AddTransient<ScheduleRetriever>();
    }
}
