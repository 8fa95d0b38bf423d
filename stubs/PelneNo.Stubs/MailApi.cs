// Stand-in for the SendGrid mail API (an outside server that can't be had here), as the Quavibex analysis report's
// MailSender (012) calls it: POST /v3/mail/send with a Bearer API key. Accepts only the keys in stubs/data/mail*.json,
// keeps the mails it is sent and prints each one's sender, recipients, subject and attachment names.
using System.Text.Json.Nodes;

namespace PelneNo.Stubs;

/// <summary>The accepted API keys ("apiKeys", each with a key) and the mails as they were sent ("mails").</summary>
public class MailState(string dataFolder) : StubState(dataFolder, "mail");

public static class MailApiStub
{
    public static void Map(WebApplication app)
    {
        var state = app.Services.GetRequiredService<MailState>();

        app.MapPost("/v3/mail/send", (HttpRequest request, JsonObject mail) =>
        {
            var header = request.Headers.Authorization.ToString();
            var key = header.StartsWith("Bearer ") ? header[7..] : "";
            if (!state["apiKeys"].Any(k => PelneNoState.Text(k, "key") == key))
                return Results.Json(new { errors = new[] { new { message = "The API key is not known" } } }, statusCode: 401);

            var recipients = (mail["personalizations"]?.AsArray() ?? [])
                .SelectMany(p => p!["to"]?.AsArray() ?? []).Select(to => PelneNoState.Text(to, "email"));
            var attachments = (mail["attachments"]?.AsArray() ?? []).Select(a => PelneNoState.Text(a, "filename"));
            Console.WriteLine($"mail from {PelneNoState.Text(mail["from"], "email")} to {string.Join(", ", recipients)}: " +
                              $"\"{mail["subject"]}\", attachments: {string.Join(", ", attachments)}");
            lock (state) state["mails"].Add(mail);
            return Results.Accepted();
        });
    }
}
