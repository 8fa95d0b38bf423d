/*
 * Creates a console logger factory that the caller owns. Categories starting with Microsoft or
 * System log only Warning and above, and MelveNix categories log from Debug.
 */
using Microsoft.Extensions.Logging;

namespace PelneNo.Connector.Common;

public static class PelneNoLoggerFactory
{
    public static ILoggerFactory GetLoggerFactory()
    {
        return LoggerFactory.Create(builder =>
        {
            builder
                .AddFilter("Microsoft", LogLevel.Warning)
                .AddFilter("System", LogLevel.Warning)
                .AddFilter("MelveNix", LogLevel.Debug)
                .AddConsole();
        });
    }
}
