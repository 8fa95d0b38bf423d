using GoApi.Core;
using System.Collections.Generic;
using System.Formats.Nrbf;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace GoApi
{
    /// <summary>
    /// Stores Token to a file as a serialized datacontainer.
    /// </summary>
    [System.Obsolete("Uses BinaryFormatter that is obsolete and throws NotSupportedException for ASP.NET Core 5.0 and higher apps.")]
    public class BasicTokenStore : ITokenStore
    {
        /// <summary>
        /// Used whenever the caller passes a null or empty crypto key.
        /// </summary>
        private const string DefaultCryptoKey = "<default-crypto-key>";
        protected string fileName;
        protected string cryptoKey;
        protected Dictionary<string, Token> Tokens = new Dictionary<string, Token>();

        protected string cryptoIv = "<crypto-iv>";
        
        /// <summary>
        /// Tokens are saved and loaded on instance creation.
        /// </summary>
        /// <param name="fileName">Path to token store</param>
        /// <param name="cryptoKey">Optional crypto key.</param>
        [System.Obsolete("Uses BinaryFormatter that is obsolete and throws NotSupportedException for ASP.NET Core 5.0 and higher apps.")]
        public BasicTokenStore(string fileName, string cryptoKey = null)
        {
            this.fileName = fileName;
            // A null or empty key both fall back to DefaultCryptoKey.
            this.cryptoKey = string.IsNullOrEmpty(cryptoKey) ? DefaultCryptoKey : cryptoKey;
            // Loads in the constructor. A missing or zero-length file leaves the store empty
            // rather than failing.
            Load();
        }
        
        /// <summary>
        /// Returns the Token with given ID or null when not found.
        /// </summary>
        public Token GetToken(string clientKey)
        {
            Token token;
            lock (Tokens)
            {
                // An unknown key leaves token null, which is what the caller gets back.
                Tokens.TryGetValue(clientKey, out token);
            }

            return token;
        }

        /// <summary>
        /// Adds or replaces the clientKey and Token.
        /// </summary>
        /// <param name="clientKey">Client key, which connects to the access token</param>
        /// <param name="token">Token with informatio, which will be serialized.</param>
        public void SaveToken(string clientKey, Token token)
        {
            lock (Tokens)
            {
                // Remove before Add so that an existing key is replaced instead of making Add
                // throw.
                Tokens.Remove(clientKey);
                Tokens.Add(clientKey, token);
            }
            // Rewrites the whole dictionary to disk on every save, not just the changed entry.
            Save();
        }
            
        protected virtual void Save()
        {
            lock (Tokens)
            {
                // FileMode.Create truncates any existing file before the new content is written.
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    var formatter = new BinaryFormatter();
                    formatter.Serialize(fs, Tokens);
                }
            }
        }

        protected virtual void Load()
        {
            lock (Tokens)
            {
                // With no file present, the empty dictionary from the field initializer is kept.
                if(!File.Exists(fileName)) return;
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    if (fs == null || fs.Length == 0) return;
            
                    // Reads the BinaryFormatter file as records, creating none of the types it names.
                    var dictionary = (ClassRecord)NrbfDecoder.Decode(fs);
                    // Any entries held before the load are discarded, not merged.
                    Tokens = new Dictionary<string, Token>();
                    // If the record has no KeyValuePairs member, the store stays empty.
                    if (!dictionary.HasMember("KeyValuePairs")) return;
                    foreach (ClassRecord pair in ((SZArrayRecord<SerializationRecord>)dictionary.GetArrayRecord("KeyValuePairs")).GetArray())
                    {
                        var token = pair.GetClassRecord("value");
                        // The field names are the compiler-generated backing fields of the Token
                        // auto-properties, so renaming a property stops old files from loading. A
                        // null value record becomes a null Token, and a repeated key keeps the
                        // last value.
                        Tokens[pair.GetString("key")] = token == null ? null : new Token
                        {
                            AccessToken = token.GetString("<AccessToken>k__BackingField"),
                            RefreshToken = token.GetString("<RefreshToken>k__BackingField"),
                            AccessTokenExpirationUtc = token.GetDateTime("<AccessTokenExpirationUtc>k__BackingField"),
                            AccessTokenIssueDateUtc = token.GetDateTime("<AccessTokenIssueDateUtc>k__BackingField")
                        };
                    }
                }
            }
        }
    }
}            
