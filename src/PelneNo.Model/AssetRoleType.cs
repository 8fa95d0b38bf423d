/*
 * Roles a user can hold on an asset, written to JSON as member names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AssetRoleType
    {
        Member,
        Viewer,
        Owner
    }
}
