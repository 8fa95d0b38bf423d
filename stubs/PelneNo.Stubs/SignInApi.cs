// Stand-in for the sign-in service the production API trusts: the OAuth 2.0 token endpoint that Microsoft.Identity.Client's
// ConfidentialClientApplication calls for a confidential client (client id and secret in, a Bearer token for the asked scope
// out). MSAL only takes an https authority, so it is reached through the app's https URL, e.g.
// https://127.0.0.1:5081/tfp/galrevo/direct/ (see README). Its clients come from stubs/data/signin*.json.
using System.Text.Json.Nodes;

namespace PelneNo.Stubs;

public class SignInState(string dataFolder) : StubState(dataFolder, "signin")
{
    /// <summary>Issued access tokens: token → expiry (UTC).</summary>
    public Dictionary<string, DateTime> Tokens { get; } = new();

    /// <summary>Whether the request carries a Bearer token this service issued that has not expired.</summary>
    public bool IsSignedIn(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        lock (Tokens)
            return header.StartsWith("Bearer ") && Tokens.TryGetValue(header[7..], out var expires) && expires > DateTime.UtcNow;
    }
}

public static class SignInStub
{
    public static void Map(WebApplication app)
    {
        var state = app.Services.GetRequiredService<SignInState>();

        app.MapPost("/tfp/{tenant}/{policy}/oauth2/v2.0/token", (HttpRequest request) =>
        {
            var form = request.Form;
            var client = state["clients"].FirstOrDefault(c =>
                PelneNoState.Text(c, "clientId") == form["client_id"] && PelneNoState.Text(c, "secret") == form["client_secret"]);
            if (form["grant_type"] != "client_credentials" || client == null)
                return Results.Json(new { error = "invalid_client", error_description = "Unknown client or wrong secret" }, statusCode: 401);
            if (form["scope"] != PelneNoState.Text(client, "scope"))
                return Results.Json(new { error = "invalid_scope", error_description = $"Scope {form["scope"]} is not granted to this client" }, statusCode: 400);

            var token = Guid.NewGuid().ToString("N");
            lock (state.Tokens) state.Tokens[token] = DateTime.UtcNow.AddHours(1);
            return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 3600 });
        });
    }
}
