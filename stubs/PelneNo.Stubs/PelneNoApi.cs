// Stand-in for the PelneNo cloud API (a server that commands its connectors and can't be had here):
// the client-credentials token endpoint, the internal /v0 API, the public /v1 API the jobs call and the SignalR
// system hub. It keeps its state in memory, starting from the data files stubs/data/pelneno*.json.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;

namespace PelneNo.Stubs;

public class PelneNoState : StubState
{
    private int nextId = 100000;

    public PelneNoState(string dataFolder) : base(dataFolder, "pelneno")
    {
        // A data value's date may be given as "monthsAgo": the first of the month that many months before this one.
        var month = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
        foreach (var value in this["dataValues"].Where(v => Get(v, "monthsAgo") != null))
        {
            Set(value!, "valueDate", month.AddMonths(-Number(value, "monthsAgo")!.Value).ToString("o"));
            value!.AsObject().Remove("monthsAgo");
        }
    }

    /// <summary>Issued access tokens: token → expiry (UTC).</summary>
    public Dictionary<string, DateTime> Tokens { get; } = new();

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
            // A grant type other than client_credentials gets "invalid_client" with status 401
            // here, whereas OAuth 2.0 answers it with "unsupported_grant_type" and status 400.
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
            if (state.Find("dataSources", "id", id.ToString()) == null)
                return Results.NotFound();
            state.RemoveWhere("dataValues", v => PelneNoState.Number(v, "dataSourceId") == id);
            return Results.Ok(true);
        });

        MapAdmin(app, state);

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

    /// <summary>
    /// The internal API's administration calls: job parts, users, customers (items shaped as {customer, account,
    /// supportUser}; "active": false leaves one out), their invoices, product orders and the project contacts.
    /// </summary>
    private static void MapAdmin(WebApplication app, PelneNoState state)
    {
        JsonArray? Parts(int jobId) => state.Find("jobs", "id", jobId.ToString()) is { } job
            ? PelneNoState.Get(job, "jobParts") as JsonArray ?? (JsonArray)(job["jobParts"] = new JsonArray())
            : null;
        JsonNode? Part(int jobId, int id) => Parts(jobId)?.FirstOrDefault(p => PelneNoState.Number(p, "id") == id);

        app.MapPost("/v0/connectors/jobs/{jobId:int}/jobparts", (int jobId, JsonObject part) =>
        {
            if (Parts(jobId) is not { } parts)
                return Results.NotFound();
            PelneNoState.Set(part, "id", state.NextId());
            PelneNoState.Set(part, "jobId", jobId);
            lock (state) parts.Add(part);
            return Results.Ok(part);
        });

        app.MapPut("/v0/connectors/jobs/{jobId:int}/jobparts/{id:int}", (int jobId, int id, JsonObject part) =>
            Part(jobId, id) is { } old ? Results.Ok(Replace(old, part)) : Results.NotFound());

        app.MapDelete("/v0/connectors/jobs/{jobId:int}/jobparts/{id:int}", (int jobId, int id) =>
        {
            if (Part(jobId, id) is not { } part)
                return Results.NotFound();
            lock (state) Parts(jobId)!.Remove(part);
            return Results.Ok();
        });

        app.MapPost("/v0/Users", (JsonObject user) =>
        {
            PelneNoState.Set(user, "id", state.NextId().ToString());
            lock (state) state["users"].Add(user);
            return user;
        });
        app.MapPut("/v0/Users/UpdateByUserName", (string userName, JsonObject user) =>
            state.Find("users", "email", userName) is { } old ? Results.Ok(Replace(old, user)) : Results.NotFound());
        app.MapPut("/v0/Users/{userId}", (string userId, JsonObject user) =>
            state.Find("users", "id", userId) is { } old ? Results.Ok(Replace(old, user)) : Results.NotFound());
        app.MapDelete("/v0/Users/{userId}", (string userId) =>
        {
            if (state.Find("users", "id", userId) is not { } user)
                return Results.NotFound();
            state.RemoveWhere("users", u => u == user);
            return Results.Ok(user);
        });

        IEnumerable<JsonNode> Active() => state["customers"].Where(c => PelneNoState.Text(c, "active") != "false")!;
        JsonNode? Customer(int id) => state["customers"].FirstOrDefault(c => PelneNoState.Number(PelneNoState.Get(c, "customer"), "id") == id);
        JsonNode? Account(string customerNumber) => state["customers"].Select(c => PelneNoState.Get(c, "account"))
            .FirstOrDefault(a => PelneNoState.Text(a, "externalId") == customerNumber);
        bool InPeriod(JsonNode? item, string field, string from, string to) =>
            PelneNoState.Date(PelneNoState.Text(item, field)!) is var date && date >= PelneNoState.Date(from) && date <= PelneNoState.Date(to);
        JsonArray Invoices(string from, string to) =>
            new(state["invoices"].Where(i => InPeriod(i, "invoiceDate", from, to)).Select(i => i!.DeepClone()).ToArray());

        app.MapGet("/v0/system/activecustomers", Active);
        app.MapGet("/v0/System/payingcustomers", () => Active().Where(c => PelneNoState.Text(PelneNoState.Get(c, "customer"), "isPaying") == "true"));
        app.MapGet("/v0/System/usersfromcustomer/{customerId:int}", (int customerId) =>
            Customer(customerId) == null ? Results.NotFound() : Results.Ok(state["users"].Where(u => PelneNoState.Number(u, "customerId") == customerId)));
        app.MapGet("/v0/System/projectcontactperson/{projectId:int}", (int projectId) => Found(state.Find("projectContacts", "projectId", projectId.ToString())));
        app.MapGet("/v0/System/productorders/{customerId:int}", (int customerId) =>
            state["productOrders"].Where(o => PelneNoState.Number(o, "customerId") == customerId));

        app.MapGet("/v0/invoices/GetInvoicesForPeriod", Invoices);
        app.MapGet("/v0/invoices/GetInvoiceSummaryForPeriod", (string from, string to) =>
        {
            var (start, created) = (PelneNoState.Date(from), Invoices(from, to));
            var lastTerm = new JsonObject { ["from"] = new DateTime(start.Year, start.Month, 1).AddMonths(-1), ["to"] = start.AddSeconds(-1) };
            return new JsonObject
            {
                ["invoicingTimePeriod"] = new JsonObject { ["currentTerm"] = new JsonObject { ["from"] = start, ["to"] = PelneNoState.Date(to) }, ["lastTerm"] = lastTerm },
                ["result"] = new JsonObject { ["totalProcessed"] = created.Count, ["invoicesCreated"] = created },
            };
        });
        app.MapGet("/v0/invoices/GetLicenseOrdersForPeriod", (string from, string to) =>
            state["productOrders"].Where(o => InPeriod(o, "startDate", from, to)).Select(o => new JsonObject
            {
                ["customerId"] = PelneNoState.Number(o, "customerId"),
                ["customerName"] = PelneNoState.Text(PelneNoState.Get(Customer(PelneNoState.Number(o, "customerId") ?? 0), "customer"), "name"),
                ["licenceCount"] = PelneNoState.Number(o, "quantity"),
                ["licenceType"] = PelneNoState.Text(o, "productPartName"),
                ["orderDate"] = PelneNoState.Text(o, "startDate"),
                ["orderBy"] = PelneNoState.Text(o, "createdByUser"),
            }));
        app.MapGet("/v0/invoices/GetCustomerPaymentInfo", () =>
            new JsonObject { ["customerAccounts"] = new JsonArray(Active().Select(c => PelneNoState.Get(c, "account")!.DeepClone()).ToArray()) });
        app.MapPut("/v0/invoices/UpdateCustomerNumber/{customerId:int}", (int customerId, JsonElement customerNumber) =>
        {
            if (PelneNoState.Get(Customer(customerId), "account") is not { } account)
                return Results.NotFound();
            PelneNoState.Set(account, "externalId", customerNumber.GetString());
            return Results.Ok(true);
        });
        app.MapPut("/v0/invoices/UpdatePaymentDetails/{customerNumber}", (string customerNumber, JsonObject details) =>
        {
            if (Account(customerNumber) is not { } account)
                return Results.NotFound();
            PelneNoState.Set(account, "customerPaymentDetails", details);
            return Results.Ok(details);
        });
    }

    /// <summary>Sets the item's fields to the sent ones, keeping its ids; returns it.</summary>
    private static JsonNode Replace(JsonNode item, JsonObject sent)
    {
        foreach (var (name, value) in sent.ToList())
            if (name.ToLowerInvariant() is not ("id" or "jobid"))
                PelneNoState.Set(item, name, value?.DeepClone());
        return item;
    }

    private static IResult Found(JsonNode? item) => item == null ? Results.NotFound() : Results.Ok(item);

    private static JsonNode AddValue(PelneNoState state, int dataSourceId, JsonNode value)
    {
        PelneNoState.Set(value, "dataSourceId", dataSourceId);
        return state.Add("dataValues", value);
    }

    private static IEnumerable<JsonNode> ValuesIn(PelneNoState state, int dataSourceId, DateTime from, DateTime to)
    {
        lock (state) // jobs running at once write values while others read them
            return state["dataValues"].Where(v => PelneNoState.Number(v, "dataSourceId") == dataSourceId).Where(v =>
            {
                var date = PelneNoState.Date(PelneNoState.Text(v, "valueDate")!);
                return date >= from && date < to;
            }).ToList()!;
    }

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
