// Stand-in for the PelneNo cloud API (a server that commands its connectors and can't be had here):
// the client-credentials token endpoint, the internal /v0 API, the public /v1 API the jobs call and the SignalR
// system hub. It keeps its state in memory, starting from the data files stubs/data/pelneno*.json.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;

namespace PelneNo.Stubs;

public class PelneNoState
{
    private readonly Dictionary<string, JsonArray> collections;
    private int nextId = 100000;

    public PelneNoState(string dataFolder)
    {
        collections = StubApp.LoadArrays(dataFolder, "pelneno");
    }

    /// <summary>Issued access tokens: token → expiry (UTC).</summary>
    public Dictionary<string, DateTime> Tokens { get; } = new();

    /// <summary>A collection by name (jobs, dataSources, dataValues, dataLists, projects, users, tasks, logMessages, heartbeats, events ...).</summary>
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

    public int NextId() => Interlocked.Increment(ref nextId);

    public static JsonNode? Get(JsonNode? item, string name) =>
        item?.AsObject().FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

    public static void Set(JsonNode item, string name, JsonNode? value)
    {
        var key = item.AsObject().Select(p => p.Key).FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)) ?? name;
        item[key] = value;
    }

    public static string? Text(JsonNode? item, string name) => Get(item, name)?.ToString();

    public static int? Number(JsonNode? item, string name) => int.TryParse(Text(item, name), out var n) ? n : null;

    public static DateTime Date(string text) =>
        DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);

    public JsonNode? Find(string collection, string key, string value) =>
        this[collection].FirstOrDefault(i => string.Equals(Text(i, key), value, StringComparison.OrdinalIgnoreCase));

    /// <summary>Adds the item with a new id and returns it.</summary>
    public JsonNode Add(string collection, JsonNode item)
    {
        Set(item, "id", NextId());
        lock (this) this[collection].Add(item);
        return item;
    }

    public void RemoveWhere(string collection, Func<JsonNode, bool> match)
    {
        lock (this)
        {
            var array = this[collection];
            foreach (var item in array.Where(i => match(i!)).ToList())
                array.Remove(item);
        }
    }
}

public class SystemHub : Hub
{
}

public static class PelneNoApiStub
{
    public static void Map(WebApplication app)
    {
        var state = app.Services.GetRequiredService<PelneNoState>();

        // The API and its hub answer only a valid Bearer token.
        app.Use(async (context, next) =>
        {
            var path = context.Request.Path;
            if (path.StartsWithSegments("/v0") || path.StartsWithSegments("/v1") || path.StartsWithSegments("/hubs"))
            {
                var header = context.Request.Headers.Authorization.ToString();
                var token = header.StartsWith("Bearer ") ? header[7..] : context.Request.Query["access_token"].ToString();
                lock (state.Tokens)
                {
                    if (!state.Tokens.TryGetValue(token, out var expires) || expires < DateTime.UtcNow)
                    {
                        context.Response.StatusCode = 401;
                        return;
                    }
                }
            }
            await next();
        });

        app.MapPost("/connect/token", (HttpRequest request) =>
        {
            var form = request.Form;
            var client = state["clients"].FirstOrDefault(c =>
                PelneNoState.Text(c, "clientId") == form["client_id"] && PelneNoState.Text(c, "secret") == form["client_secret"]);
            if (form["grant_type"] != "client_credentials" || client == null)
                return Results.Json(new { error = "invalid_client" }, statusCode: 401);

            var expiresIn = PelneNoState.Number(client, "expiresIn") ?? 3600;
            var token = Guid.NewGuid().ToString("N");
            lock (state.Tokens) state.Tokens[token] = DateTime.UtcNow.AddSeconds(expiresIn);
            return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = expiresIn });
        });

        app.MapHub<SystemHub>("/hubs/system");

        // Sends a hub message (StartConnector, StopConnector, ExecuteJob) with the posted JSON as its argument to every connected connector.
        app.MapPost("/stub/hub/{method}", async (string method, JsonElement argument, IHubContext<SystemHub> hub) =>
        {
            await hub.Clients.All.SendAsync(method, argument);
            return Results.Ok();
        });

        // Internal API (/v0)
        app.MapGet("/v0/connectors/jobs/getList/{connectorId}", (string connectorId) =>
            state["jobs"].Where(j => string.Equals(PelneNoState.Text(j, "connectorId"), connectorId, StringComparison.OrdinalIgnoreCase)
                                     && PelneNoState.Text(j, "isDeleted") != "true"));

        app.MapGet("/v0/connectors/jobs/{id:int}", (int id) => Found(state.Find("jobs", "id", id.ToString())));

        app.MapPost("/v0/analytics/heartbeat", (JsonObject heartbeat) =>
        {
            lock (state) state["heartbeats"].Add(heartbeat);
            return heartbeat;
        });

        app.MapPost("/v0/analytics/logMessage", (JsonObject message) =>
        {
            lock (state) state["logMessages"].Add(message);
            return Results.Ok();
        });

        app.MapPost("/v0/analytics/events/{name}", (string name, JsonObject body) =>
        {
            lock (state) state["events"].Add(new JsonObject { ["name"] = name, ["body"] = body });
            return Results.Ok();
        });

        // Public API (/v1)
        app.MapGet("/v1/datasources/{id:int}", (int id) => Found(state.Find("dataSources", "id", id.ToString())));

        app.MapGet("/v1/datasources/{id:int}/values", (int id, string from, string to, string? filter, int? pageIndex, int? pageSize) =>
        {
            var page = pageIndex ?? 1;
            var size = pageSize ?? 1000;
            var values = ValuesIn(state, id, PelneNoState.Date(from), PelneNoState.Date(to))
                .Where(Filter(filter))
                .OrderBy(v => PelneNoState.Date(PelneNoState.Text(v, "valueDate")!)).ThenBy(v => PelneNoState.Number(v, "id"))
                .Skip((page - 1) * size).Take(size);
            return new JsonObject { ["values"] = new JsonArray(values.Select(v => v.DeepClone()).ToArray()) };
        });

        app.MapPost("/v1/datasources/{id:int}/values", (int id, JsonObject value) => AddValue(state, id, value));

        app.MapPost("/v1/datasources/{id:int}/values/batch", (int id, JsonArray values) =>
        {
            foreach (var value in values.ToList())
                AddValue(state, id, value!.DeepClone());
            return Results.Ok();
        });

        app.MapPost("/v1/datasources/{id:int}/values/delete", (int id, List<int> ids) =>
        {
            state.RemoveWhere("dataValues", v => PelneNoState.Number(v, "dataSourceId") == id && ids.Contains(PelneNoState.Number(v, "id") ?? 0));
            return Results.Ok();
        });

        app.MapPost("/v1/datasources/{id:int}/values/batchReplace", (int id, string from, string to, JsonArray values) =>
        {
            var (start, end) = (PelneNoState.Date(from), PelneNoState.Date(to));
            var old = ValuesIn(state, id, start, end).ToHashSet();
            state.RemoveWhere("dataValues", old.Contains);
            foreach (var value in values.ToList())
                AddValue(state, id, value!.DeepClone());
            return Results.Ok();
        });

        app.MapDelete("/v0/datasources/{id:int}/deleteAllValues", (int id) =>
        {
            state.RemoveWhere("dataValues", v => PelneNoState.Number(v, "dataSourceId") == id);
            return true;
        });

        app.MapGet("/v1/datalists/{id:int}/items", (int id) =>
            PelneNoState.Get(state.Find("dataLists", "id", id.ToString()), "items") is JsonArray items ? Results.Ok(items) : Results.NotFound());

        app.MapPost("/v1/datalists/{id:int}/items", (int id, JsonObject item) =>
        {
            if (PelneNoState.Get(state.Find("dataLists", "id", id.ToString()), "items") is not JsonArray items)
                return Results.NotFound();
            PelneNoState.Set(item, "id", state.NextId());
            lock (state) items.Add(item);
            return Results.Ok(item);
        });

        app.MapGet("/v1/projects", () => state["projects"]);
        app.MapPost("/v1/projects", (JsonObject project) => state.Add("projects", project));
        app.MapGet("/v1/users", () => state["users"]);
        app.MapPost("/v1/tasks", (JsonObject task) => state.Add("tasks", task));
    }

    private static IResult Found(JsonNode? item) => item == null ? Results.NotFound() : Results.Ok(item);

    private static JsonNode AddValue(PelneNoState state, int dataSourceId, JsonNode value)
    {
        PelneNoState.Set(value, "dataSourceId", dataSourceId);
        return state.Add("dataValues", value);
    }

    private static IEnumerable<JsonNode> ValuesIn(PelneNoState state, int dataSourceId, DateTime from, DateTime to) =>
        state["dataValues"].Where(v => PelneNoState.Number(v, "dataSourceId") == dataSourceId).Where(v =>
        {
            var date = PelneNoState.Date(PelneNoState.Text(v, "valueDate")!);
            return date >= from && date < to;
        }).ToList()!;

    /// <summary>An OData-like filter: conditions "Field eq 'value'" joined by "and".</summary>
    private static Func<JsonNode, bool> Filter(string? filter)
    {
        if (string.IsNullOrWhiteSpace(filter))
            return _ => true;

        var conditions = filter.Split(" and ", StringSplitOptions.TrimEntries).Select(c =>
        {
            var parts = c.Split(" eq ", 2, StringSplitOptions.TrimEntries);
            return (field: parts[0], value: parts[1].Trim('\''));
        }).ToList();
        return v => conditions.All(c => PelneNoState.Text(v, c.field) == c.value);
    }
}
