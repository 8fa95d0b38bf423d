// Stand-in for the production API that the Galrevo Direct job reads: what was produced per resource (and sub-resource)
// and per machine in a shift window of a date, summed from the production reports in stubs/data/production*.json
// ("reports": day relative to today, time of day, resource, subResource, machine, number, number2, defective, defective2).
// It answers only a Bearer token issued by the sign-in stand-in (SignInApi.cs).
using System.Text.Json.Nodes;

namespace PelneNo.Stubs;

public class ProductionState(string dataFolder) : StubState(dataFolder, "production");

public static class ProductionApiStub
{
    public static void Map(WebApplication app)
    {
        var state = app.Services.GetRequiredService<ProductionState>();
        var signIn = app.Services.GetRequiredService<SignInState>();

        app.MapGet("/production/GetProducedPerResourceOnShift", (HttpRequest request, DateTime date, TimeSpan shiftStart, TimeSpan shiftEnd) =>
            !signIn.IsSignedIn(request) ? Results.Unauthorized() : Results.Ok(new
            {
                resources = ReportsIn(state, date, shiftStart, shiftEnd)
                    .GroupBy(r => (PelneNoState.Text(r, "resource"), PelneNoState.Text(r, "subResource")))
                    .Select(g => Sum(g, new JsonObject { ["resource"] = g.Key.Item1, ["subResource"] = g.Key.Item2 })),
            }));

        app.MapGet("/production/GetProducedPerMachineOnShift", (HttpRequest request, DateTime date, TimeSpan shiftStart, TimeSpan shiftEnd) =>
            !signIn.IsSignedIn(request) ? Results.Unauthorized() : Results.Ok(new
            {
                machines = ReportsIn(state, date, shiftStart, shiftEnd)
                    .GroupBy(r => PelneNoState.Text(r, "machine"))
                    .Select(g => Sum(g, new JsonObject { ["machine"] = g.Key })),
            }));
    }

    /// <summary>The reports from date + shiftStart up to date + shiftEnd; a shift end of 00:00 is the end of the day.</summary>
    private static List<JsonNode> ReportsIn(ProductionState state, DateTime date, TimeSpan shiftStart, TimeSpan shiftEnd)
    {
        var (from, to) = (date.Date + shiftStart, date.Date + (shiftEnd == TimeSpan.Zero ? TimeSpan.FromDays(1) : shiftEnd));
        return state["reports"].Where(r =>
        {
            var at = DateTime.Today.AddDays(PelneNoState.Number(r, "day") ?? 0) + TimeSpan.Parse(PelneNoState.Text(r, "time")!);
            return at >= from && at < to;
        }).ToList()!;
    }

    private static JsonObject Sum(IEnumerable<JsonNode> reports, JsonObject result)
    {
        foreach (var field in new[] { "number", "number2", "defective", "defective2" })
            result[field] = reports.Sum(r => double.TryParse(PelneNoState.Text(r, field), System.Globalization.CultureInfo.InvariantCulture, out var n) ? n : 0);
        return result;
    }
}
