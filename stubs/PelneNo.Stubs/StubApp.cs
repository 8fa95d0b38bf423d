// Builds the stand-in app: each outside server's stand-in maps its own paths; every request is printed with its body.
using System.Text.Json.Nodes;

namespace PelneNo.Stubs;

public static class StubApp
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        builder.Services.AddSignalR();
        builder.Services.AddSingleton(new PelneNoState(DataFolder));
        builder.Services.AddSingleton(new HistorianState(DataFolder));
        builder.Services.AddSingleton(new PiWebApiState(DataFolder));
        builder.Services.AddSingleton(new AccountingState(DataFolder));
        builder.Services.AddSingleton(new MailState(DataFolder));
        builder.Services.AddSingleton(new SignInState(DataFolder));
        builder.Services.AddSingleton(new ProductionState(DataFolder));

        var app = builder.Build();
        app.Use(async (context, next) =>
        {
            context.Request.EnableBuffering();
            var body = await new StreamReader(context.Request.Body).ReadToEndAsync();
            context.Request.Body.Position = 0;
            Console.WriteLine($"{context.Request.Method} {context.Request.Path}{context.Request.QueryString} {body}".TrimEnd());
            await next();
        });

        PelneNoApiStub.Map(app);
        HistorianApiStub.Map(app);
        PiWebApiStub.Map(app);
        AccountingApiStub.Map(app);
        MailApiStub.Map(app);
        SignInStub.Map(app);
        ProductionApiStub.Map(app);
        return app;
    }

    public static string DataFolder => Path.Combine(AppContext.BaseDirectory, "data");

    /// <summary>
    /// Every array in the data files whose names start with the given prefix, by property name, concatenated.
    /// </summary>
    public static Dictionary<string, JsonArray> LoadArrays(string folder, string prefix)
    {
        var arrays = new Dictionary<string, JsonArray>(StringComparer.OrdinalIgnoreCase);
        foreach (var file in Directory.GetFiles(folder, prefix + "*.json").Order())
        {
            foreach (var (name, node) in JsonNode.Parse(File.ReadAllText(file))!.AsObject())
            {
                if (!arrays.TryGetValue(name, out var array))
                    arrays[name] = array = new JsonArray();
                foreach (var item in node!.AsArray())
                    array.Add(item!.DeepClone());
            }
        }
        return arrays;
    }
}

/// <summary>A stand-in's state: the collections of its data files (stubs/data/{prefix}*.json), by name, kept in memory.</summary>
public class StubState(string dataFolder, string prefix)
{
    private readonly Dictionary<string, JsonArray> collections = StubApp.LoadArrays(dataFolder, prefix);

    /// <summary>A collection by name, empty when the data holds none.</summary>
    public JsonArray this[string name]
    {
        get
        {
            lock (collections)
            {
                if (!collections.TryGetValue(name, out var array))
                    collections[name] = array = new JsonArray();
                return array;
            }
        }
    }
}
