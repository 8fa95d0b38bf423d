/*
 * Keeps tokens per client key in an in-process dictionary, so they are lost when the process ends.
 * Both methods lock the dictionary so concurrent calls don't interleave.
 */
using GoApi.Core;

namespace PelneNo.Jobs.Lanverex.NormeTix;
public class InMemoryTokenStore : ITokenStore
{
    protected Dictionary<string, Token> Tokens = new Dictionary<string, Token>();

    /// <summary>
    /// Returns the default Token value when nothing is stored for the key.
    /// </summary>
    public Token GetToken(string clientKey)
    {
        Token token;
        lock (this.Tokens)
        {
            this.Tokens.TryGetValue(clientKey, out token);
        }

        return token;
    }

    /// <summary>
    /// Remove before Add turns this into an overwrite, since Add alone throws on an existing key.
    /// </summary>
    public void SaveToken(string clientKey, Token token)
    {
        lock (this.Tokens)
        {
            this.Tokens.Remove(clientKey);
            this.Tokens.Add(clientKey, token);
        }
    }
}
