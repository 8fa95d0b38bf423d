// Stand-in for the Calvelix historian API (the plant's tag historian, which can't be had here), under /historian:
// POST /historian/api/opcdata/query takes a list of tag requests and answers the stored points of each requested tag
// between its StartTime and EndTime (local time stamps in the tag's time zone); an unknown tag answers 400 with the
// historian's error. Points come from stubs/data/historian*.json, each stored by its age in minutes ("minutesAgo"),
// so that they always lie in the recent past.
using System.Globalization;
using System.Text.Json.Nodes;

namespace PelneNo.Stubs;

/// <summary>The tags ("tags"): name, time zone of their local time stamps, points (minutesAgo, value).</summary>
public class HistorianState(string dataFolder) : StubState(dataFolder, "historian");

public static class HistorianApiStub
{
    public static void Map(WebApplication app)
    {
        var state = app.Services.GetRequiredService<HistorianState>();

        app.MapPost("/historian/api/opcdata/query", (JsonArray requests) =>
        {
            var now = DateTime.UtcNow;
            var data = new JsonArray();
            foreach (var request in requests)
            {
                var name = PelneNoState.Text(request, "tag") ?? "";
                if (PelneNoState.Text(request, "isTagToUpper") != "false")
                    name = name.ToUpperInvariant();
                var tag = state["tags"].FirstOrDefault(t => PelneNoState.Text(t, "tag") == name);
                if (tag == null)
                    return Results.Text($"Tag '{name}' does not exist in the historian", statusCode: 400);

                var zone = TimeZoneInfo.FindSystemTimeZoneById(PelneNoState.Text(tag, "timeZone")!);
                var start = DateTime.Parse(PelneNoState.Text(request, "startTime")!, CultureInfo.InvariantCulture);
                var end = DateTime.Parse(PelneNoState.Text(request, "endTime")!, CultureInfo.InvariantCulture);
                foreach (var point in PelneNoState.Get(tag, "points")!.AsArray())
                {
                    var time = TimeZoneInfo.ConvertTimeFromUtc(now.AddMinutes(-PelneNoState.Number(point, "minutesAgo")!.Value), zone);
                    if (time >= start && time <= end)
                        data.Add(new JsonObject { ["tag"] = name, ["timeStamp"] = time.ToString("s"), ["value"] = PelneNoState.Get(point, "value")!.DeepClone() });
                }
            }
            return Results.Json(new JsonObject { ["data"] = data });
        });
    }
}
