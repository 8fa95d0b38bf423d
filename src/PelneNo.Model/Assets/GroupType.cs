/*
 * Kinds of groups, written to JSON as member names, so Asset stays mixed case unlike the rest.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model.Assets
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum GroupType
    {
        GENERAL,
        BUSINESSUNIT,
        PROJECT,
        CUSTOMIZED,
        Asset
    }
}
