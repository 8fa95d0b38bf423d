/*
 * Kinds of storage resource, written to JSON as member names, e.g. "CustomerData".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model.Infrastructure
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DatabaseType
    {
        Customer,
        CustomerData,
        StorageAccount
    }
}
