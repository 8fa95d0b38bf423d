/*
 * Builds configuration from appsettings files and environment variables, and binds named sections
 * into the connector's settings classes. Every getter calls GetConfig, so each call reads the
 * files again and returns a fresh object. Later sources override earlier ones, so environment
 * variables replace file values. A missing section leaves the bound object at its defaults.
 */
using System.Collections.Generic;

using PelneNo.Connector.Common.JobConfig;
using PelneNo.Model.Integration;

using Microsoft.Extensions.Configuration;

using Newtonsoft.Json;

namespace PelneNo.Connector.Common;

public static class PelneNoConfigurationBuilder
{
    public static IConfigurationRoot GetConfig()
    {
        // appsettings.json must exist. Both environment files are optional and both load when
        // present, Production after Development, so its values win. Files are not reloaded on
        // change.
        var builder = new ConfigurationBuilder()
                        .AddJsonFile("appsettings.json", false, false)
                        .AddJsonFile("appsettings.Development.json", true, false)
                        .AddJsonFile("appsettings.Production.json", true, false)
                        .AddEnvironmentVariables();
        return builder.Build();
    }

    /// <summary>
    /// Unlike GetConfig, files reload on change, only environment variables starting with
    /// ConfigPrefix_ are read, with that prefix removed, and command-line arguments override
    /// everything.
    /// </summary>
    public static IConfigurationRoot GetConfigCmd(this IConfigurationBuilder builder, string[] args)
    {
        builder
            .AddJsonFile("appsettings.json", false, true)
            .AddJsonFile("appsettings.Development.json", true, true)
            .AddJsonFile("appsettings.Production.json", true, true)
            .AddEnvironmentVariables("ConfigPrefix_")
            .AddCommandLine(args);
        return builder.Build();
    }

    public static CordelConfig GetCordelConfig()
    {
        var cordelConfig = new CordelConfig();
        GetConfig().GetSection("Cordel").Bind(cordelConfig);
        return cordelConfig;
    }

    public static GraphClientSettings GetGraphClientSettings(string name)
    {
        var graphClientSettings = new GraphClientSettings();
        // The colon selects a child section, so the name "Mail" binds GraphClientSettings:Mail,
        // while GetMicrosoftGraphConfig binds the parent section itself.
        GetConfig().GetSection($"GraphClientSettings:{name}").Bind(graphClientSettings);
        return graphClientSettings;
    }

    public static SqlConfig GetSqlConfig()
    {
        var sqlConfig = new SqlConfig();
        var connectionStrings = GetConfig().GetSection("ConnectionStrings");

        var connectionStringsDictionary = new Dictionary<string, string>();
        // Each key under ConnectionStrings becomes one named setting; an absent section gives an
        // empty list.
        connectionStrings.Bind(connectionStringsDictionary);
        foreach (var connectionString in connectionStringsDictionary)
        {
            var setting = new SqlConnectionStringSetting
            {
                Name = connectionString.Key,
                ConnectionString = connectionString.Value,
            };
            sqlConfig.ConnectionStrings.Add(setting);
        }

        return sqlConfig;
    }

    public static string GetConnectionString(string name)
    {
        // Reads ConnectionStrings:{name} and returns null when that key is absent.
        return GetConfig().GetConnectionString(name);
    }

    public static HistorianConfig GetHistorianConfig()
    {
        var historianConfig = new HistorianConfig();
        GetConfig().GetSection("Historian").Bind(historianConfig);
        return historianConfig;
    }

    public static ValdeToConfig GetValdeToConfig()
    {
        var valdeTo = new ValdeToConfig();
        GetConfig().GetSection("ValdeTo").Bind(valdeTo);
        return valdeTo;
    }

    public static GalrevoDirectConfig GetGalrevoDirectConfig()
    {
        var galrevoDirect = new GalrevoDirectConfig();
        GetConfig().GetSection("GalrevoDirect").Bind(galrevoDirect);
        return galrevoDirect;
    }

    public static GalrevoLandaxConfig GetGalrevoLandaxConfig()
    {
        var galrevoLandax = new GalrevoLandaxConfig();
        GetConfig().GetSection("GalrevoLandax").Bind(galrevoLandax);
        return galrevoLandax;
    }

    public static GraphClientSettings GetMicrosoftGraphConfig()
    {
        var msgConfig = new GraphClientSettings();
        GetConfig().GetSection("GraphClientSettings").Bind(msgConfig);
        return msgConfig;
    }
}
