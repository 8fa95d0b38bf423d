// Stand-in for the PI Web API (an OSIsoft PI asset framework server that can't be had here), under /piwebapi/:
// the asset servers, their asset databases, the elements of a database and of an element, and an element's attributes.
// It answers from the data files stubs/data/piwebapi*.json, where each item names its parent by WebId
// (database → Server, top element → Database, child element → Parent, attribute → Element).
using System.Text.Json.Nodes;

namespace PelneNo.Stubs;

public class PiWebApiState(string dataFolder) : StubState(dataFolder, "piwebapi")
{
    public IEnumerable<JsonNode> Items(string collection, string parentKey, string parentWebId) =>
        this[collection].Where(i => PelneNoState.Text(i, parentKey) == parentWebId)!;

    public JsonNode? Find(string collection, string webId) => Items(collection, "WebId", webId).FirstOrDefault();
}

public static class PiWebApiStub
{
    public static void Map(WebApplication app)
    {
        var state = app.Services.GetRequiredService<PiWebApiState>();

        app.MapGet("/piwebapi/assetservers", () =>
            List(state["assetServers"], s => $@"\\{PelneNoState.Text(s, "Name")}"));

        app.MapGet("/piwebapi/assetservers/{webId}/assetdatabases", (string webId) =>
            state.Find("assetServers", webId) == null ? Results.NotFound()
                : Results.Ok(List(state.Items("assetDatabases", "Server", webId), d => DatabasePath(state, d))));

        app.MapGet("/piwebapi/assetdatabases/{webId}/elements", (string webId) =>
            state.Find("assetDatabases", webId) == null ? Results.NotFound()
                : Results.Ok(Elements(state, state.Items("elements", "Database", webId))));

        app.MapGet("/piwebapi/elements/{webId}/elements", (string webId) =>
            state.Find("elements", webId) == null ? Results.NotFound()
                : Results.Ok(Elements(state, state.Items("elements", "Parent", webId))));

        app.MapGet("/piwebapi/elements/{webId}/attributes", (string webId) =>
        {
            var element = state.Find("elements", webId);
            return element == null ? Results.NotFound()
                : Results.Ok(List(state.Items("attributes", "Element", webId), a => $"{ElementPath(state, element)}|{PelneNoState.Text(a, "Name")}"));
        });
    }

    private static JsonObject Elements(PiWebApiState state, IEnumerable<JsonNode> elements) =>
        List(elements, e => ElementPath(state, e), e => PelneNoState.Set(e, "HasChildren", state.Items("elements", "Parent", PelneNoState.Text(e, "WebId")!).Any()));

    /// <summary>The PI Web API's list form, {"Items": [...]}, each item with its Path.</summary>
    private static JsonObject List(IEnumerable<JsonNode> items, Func<JsonNode, string> path, Action<JsonNode>? more = null) =>
        new()
        {
            ["Items"] = new JsonArray(items.Select(i =>
            {
                var item = i.DeepClone();
                PelneNoState.Set(item, "Path", path(i));
                more?.Invoke(item);
                return item;
            }).ToArray())
        };

    private static string DatabasePath(PiWebApiState state, JsonNode database) =>
        $@"\\{PelneNoState.Text(state.Find("assetServers", PelneNoState.Text(database, "Server")!), "Name")}\{PelneNoState.Text(database, "Name")}";

    private static string ElementPath(PiWebApiState state, JsonNode element) =>
        (PelneNoState.Text(element, "Parent") is { } parent
            ? ElementPath(state, state.Find("elements", parent)!)
            : DatabasePath(state, state.Find("assetDatabases", PelneNoState.Text(element, "Database")!)!))
        + $@"\{PelneNoState.Text(element, "Name")}";
}
