using System.Collections.Generic;
using GoApi.Core;

namespace GoApi
{
    /// <summary>
    /// Stores Token in memory that is lost when application ends.
    /// </summary>
    public class BasicInMemoryTokenStore : ITokenStore
    {
        /// <summary>
        /// All access to this dictionary goes through lock on the dictionary itself, as it is not
        /// thread-safe on its own.
        /// </summary>
        protected Dictionary<string, Token> Tokens = new Dictionary<string, Token>();

        /// <summary>
        /// Returns the Token with given ID or null when not found.
        /// </summary>
        public Token GetToken(string clientKey)
        {
            Token token;
            lock (Tokens)
            {
                // A missing key leaves token null, which is the not-found result. A null clientKey
                // throws.
                Tokens.TryGetValue(clientKey, out token);
            }

            return token;
        }
        
        /// <summary>
        /// Adds or replaces the clientKey and Token.
        /// </summary>
        /// <param name="clientKey">Client key, which connects to the access token</param>
        /// <param name="token">Token with information, which will be serialized.</param>
        public void SaveToken(string clientKey, Token token)
        {
            lock (Tokens)
            {
                // Removing first gives replace semantics; Add alone throws when the key exists.
                Tokens.Remove(clientKey);
                Tokens.Add(clientKey, token);
            }
        }
    }
}            
