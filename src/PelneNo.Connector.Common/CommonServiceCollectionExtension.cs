/*
 * Registers PelneNoService as a singleton and binds the "PelneNo" configuration section to
 * PelneNoConfig, then sets its test mode from the ASPNETCORE_ENVIRONMENT value.
 */
using PelneNo.Connector.Common.DataService;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace PelneNo.Connector.Common;

public static class CommonServiceCollectionExtension
{
    public static void RegisterCommon(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddSingleton<PelneNoService>();

        var pelnenoConfigSection = configuration.GetSection("PelneNo");
        var aspnetcoreEnvironment = configuration.GetValue<string>("ASPNETCORE_ENVIRONMENT");

        services.Configure<PelneNoConfig>(pelnenoConfigSection);
        // PostConfigure runs after every Configure, so a TestMode read from the section is always
        // overwritten here.
        services.PostConfigure<PelneNoConfig>(options => options.SetEnvironment(aspnetcoreEnvironment));
    }
}
