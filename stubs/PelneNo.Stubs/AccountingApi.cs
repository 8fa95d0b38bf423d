// Stand-in for the accounting REST API behind the GoApi SDK (016), which the NormeTix job (008) reads: the OAuth token endpoint
// /OAuth/Token (client credentials and refresh token, for the application and client keys in its data), the time transactions
// report reporting/timetransactions/ and get (with OData $filter, $orderby, $skip, $top), save and delete for the SDK's CRUD
// services on the endpoints Settings.EndPoints names, in the envelope {"success":..,"data":..,"validation":..} the SDK reads.
// It keeps its state in memory, starting from the data files stubs/data/accounting*.json; a time transaction's date there is
// given as "daysAgo", counted back from the day the stand-in starts.
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace PelneNo.Stubs;

public class AccountingState : StubState
{
    private long nextId = 1000;

    public AccountingState(string dataFolder) : base(dataFolder, "accounting")
    {
        foreach (var transaction in this["timeTransactions"])
        {
            var daysAgo = PelneNoState.Number(transaction, "daysAgo") ?? 0;
            transaction!.AsObject().Remove("daysAgo");
            transaction["date"] = DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd");
        }
    }

    /// <summary>Issued access tokens: token → expiry (UTC); refresh tokens: token → client key.</summary>
    public Dictionary<string, DateTime> Tokens { get; } = new();
    public Dictionary<string, string> RefreshTokens { get; } = new();

    public long NextId() => Interlocked.Increment(ref nextId);
}

public static class AccountingApiStub
{
    /// <summary>The endpoints of the SDK's CRUD services (DataObjectCrudService), as Settings.EndPoints names them.</summary>
    private static readonly string[] Resources =
    [
        "employee", "project", "projectActivity", "projectTeamMember", "location", "product", "productGroup", "invoiceAttachment",
        "deliveryTerms", "paymentTerms", "generalLedgerAccount", "budget", "bank/clientBankAccount", "bank/bankTransfer",
    ];

    public static void Map(WebApplication app)
    {
        var state = app.Services.GetRequiredService<AccountingState>();

        app.MapPost("/OAuth/Token", (HttpRequest request) =>
        {
            var form = request.Form;
            string clientKey = form["client_secret"];
            var known = state["clients"].Any(c =>
                PelneNoState.Text(c, "applicationKey") == form["client_id"] && PelneNoState.Text(c, "clientKey") == clientKey);
            lock (state.Tokens)
            {
                var granted = form["grant_type"] == "client_credentials"
                    || form["grant_type"] == "refresh_token" && state.RefreshTokens.Remove(form["refresh_token"].ToString(), out var owner) && owner == clientKey;
                if (!known || !granted)
                    return Results.Json(new { error = "invalid_client" }, statusCode: 400);

                var (token, refresh) = (Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N"));
                state.Tokens[token] = DateTime.UtcNow.AddHours(1);
                state.RefreshTokens[refresh] = clientKey;
                return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 3600, refresh_token = refresh });
            }
        });

        // Every other path answers only a valid Bearer token.
        var api = app.MapGroup("").AddEndpointFilter(async (context, next) =>
        {
            var header = context.HttpContext.Request.Headers.Authorization.ToString();
            lock (state.Tokens)
            {
                if (!header.StartsWith("Bearer ") || !state.Tokens.TryGetValue(header[7..], out var expires) || expires < DateTime.UtcNow)
                    return Results.Unauthorized();
            }
            return await next(context);
        });

        api.MapGet("/reporting/timetransactions", (HttpRequest request, string dateFrom, string dateTo) =>
        {
            var (from, to) = (Date(dateFrom), Date(dateTo));
            return List(state["timeTransactions"].Where(t => Date(PelneNoState.Text(t, "date")) >= from && Date(PelneNoState.Text(t, "date")) <= to), request);
        });

        foreach (var resource in Resources)
        {
            api.MapGet($"/{resource}", (HttpRequest request) => List(state[resource], request));
            api.MapGet($"/{resource}/{{id}}", (string id) =>
                Find(state, resource, id) is { } item ? Envelope(item.DeepClone()) : NotFound(resource, id));
            api.MapPost($"/{resource}", (JsonObject body) => Save(state, resource, body));
            api.MapDelete($"/{resource}/{{id}}", (string id) =>
            {
                if (Find(state, resource, id) is not { } item)
                    return NotFound(resource, id);
                lock (state) state[resource].Remove(item);
                return Results.Json(new JsonObject { ["success"] = true });
            });
        }
    }

    private static JsonNode? Find(AccountingState state, string resource, string? id) =>
        id == null ? null : state[resource].FirstOrDefault(i => string.Equals(PelneNoState.Text(i, "id"), id, StringComparison.OrdinalIgnoreCase));

    private static IResult Envelope(JsonNode? data) => Results.Json(new JsonObject { ["success"] = true, ["data"] = data });

    private static IResult NotFound(string resource, string id) =>
        Results.Json(new JsonObject { ["success"] = false, ["validation"] = new JsonObject { ["summary"] = $"No {resource} with id {id}" } }, statusCode: 404);

    /// <summary>Creates the item, or updates the one with its id with the properties sent; a code must be unique in its resource.</summary>
    private static IResult Save(AccountingState state, string resource, JsonObject body)
    {
        var changes = new JsonObject();
        foreach (var (name, value) in body)
            changes[char.ToLowerInvariant(name[0]) + name[1..]] = value?.DeepClone();

        lock (state)
        {
            var existing = Find(state, resource, PelneNoState.Text(changes, "id"));
            var code = PelneNoState.Text(changes, "code");
            if (code != null && state[resource].Any(i => i != existing && PelneNoState.Text(i, "code") == code))
            {
                return Results.Json(new JsonObject
                {
                    ["success"] = false,
                    ["validation"] = new JsonObject
                    {
                        ["summary"] = $"A {resource} with code {code} already exists",
                        ["exception"] = "ApiUniqueConstraint",
                        ["fields"] = new JsonObject { ["code"] = new JsonObject { ["__message"] = "Must be unique" } },
                    },
                });
            }

            if (existing == null)
            {
                changes["id"] ??= state.NextId();
                state[resource].Add(existing = new JsonObject());
            }
            foreach (var (name, value) in changes)
                existing[name] = value?.DeepClone();
            existing["lastChanged"] = DateTimeOffset.UtcNow.ToString("o");
            return Envelope(existing.DeepClone());
        }
    }

    /// <summary>The items the query's $filter, $orderby, $skip and $top select, in a list envelope.</summary>
    private static IResult List(IEnumerable<JsonNode?> items, HttpRequest request)
    {
        var query = request.Query;
        var selected = items.Where(new ODataFilter(query["$filter"]).Match!);
        IOrderedEnumerable<JsonNode?>? ordered = null;
        foreach (var part in query["$orderby"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var words = part.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Func<JsonNode?, string?> key = i => ODataFilter.Value(i, words[0]);
            var descending = words.Length > 1 && words[1] == "desc";
            ordered = ordered == null
                ? descending ? selected.OrderByDescending(key, ODataFilter.Comparer) : selected.OrderBy(key, ODataFilter.Comparer)
                : descending ? ordered.ThenByDescending(key, ODataFilter.Comparer) : ordered.ThenBy(key, ODataFilter.Comparer);
        }
        selected = (ordered ?? selected).Skip(int.TryParse(query["$skip"], out var skip) ? skip : 0);
        if (int.TryParse(query["$top"], out var top))
            selected = selected.Take(top);
        return Envelope(new JsonArray(selected.Select(i => i!.DeepClone()).ToArray()));
    }

    private static DateTime Date(string? text) => DateTime.Parse(text!, CultureInfo.InvariantCulture);
}

/// <summary>
/// An OData $filter: comparisons (eq, ne, lt, le, gt, ge) of properties (case-insensitive, nested with /) with literals
/// ('text', numbers, dates, true/false, null), joined by and/or, negated by not, grouped by parentheses.
/// </summary>
public class ODataFilter
{
    /// <summary>
    /// Only these six comparison operators are understood, whereas OData also defines arithmetic
    /// operators, "has", "in" and functions such as contains or startswith.
    /// </summary>
    private static readonly string[] Operators = ["eq", "ne", "lt", "le", "gt", "ge"];
    private readonly List<string> tokens;
    private int position;

    public ODataFilter(string? filter)
    {
        tokens = Regex.Matches(filter ?? "", @"\(|\)|'(?:[^']|'')*'|[^\s()]+").Select(m => m.Value).ToList();
        Match = tokens.Count == 0 ? _ => true : Or();
    }

    public Func<JsonNode, bool> Match { get; }

    public static IComparer<string?> Comparer { get; } = Comparer<string?>.Create(Compare);

    public static string? Value(JsonNode? item, string path)
    {
        foreach (var name in path.Split('/'))
            item = PelneNoState.Get(item, name);
        return item?.ToString();
    }

    private string? Next() => position < tokens.Count ? tokens[position++] : null;

    /// <summary>Takes the next token when it is the given one.</summary>
    private bool Accept(string token)
    {
        if (position >= tokens.Count || tokens[position] != token)
            return false;
        position++;
        return true;
    }

    private Func<JsonNode, bool> Or()
    {
        var left = And();
        while (Accept("or"))
        {
            var (a, b) = (left, And());
            left = i => a(i) || b(i);
        }
        return left;
    }

    private Func<JsonNode, bool> And()
    {
        var left = Not();
        while (Accept("and"))
        {
            var (a, b) = (left, Not());
            left = i => a(i) && b(i);
        }
        return left;
    }

    private Func<JsonNode, bool> Not()
    {
        if (Accept("not"))
        {
            var operand = Not();
            return i => !operand(i);
        }
        if (Accept("("))
        {
            var inner = Or();
            Next();
            return inner;
        }

        var property = Next()!;
        if (position >= tokens.Count || !Operators.Contains(tokens[position]))
            return i => Value(i, property) == "true";
        var op = Next();
        var literal = Literal(Next()!);
        return i =>
        {
            var value = Value(i, property);
            if (value == null || literal == null)
                return op == "eq" ? value == literal : op == "ne" && value != literal;
            var c = Compare(value, literal);
            return op switch { "eq" => c == 0, "ne" => c != 0, "lt" => c < 0, "le" => c <= 0, "gt" => c > 0, _ => c >= 0 };
        };
    }

    private static string? Literal(string token) =>
        token == "null" ? null : token.StartsWith('\'') ? token[1..^1].Replace("''", "'") : token;

    /// <summary>Numbers as numbers, dates as dates, else text (case-insensitive, as enum names compare).</summary>
    private static int Compare(string? a, string? b)
    {
        if (a == null || b == null)
            return a == null ? b == null ? 0 : -1 : 1;
        if (decimal.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out var x) && decimal.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
            return x.CompareTo(y);
        if (DateTime.TryParse(a, CultureInfo.InvariantCulture, out var d) && DateTime.TryParse(b, CultureInfo.InvariantCulture, out var e))
            return d.CompareTo(e);
        // Text compares case-insensitively here, so 'abc' eq 'ABC' holds, whereas an OData eq on
        // strings is case-sensitive.
        return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
    }
}
