/*
 * Time units for an update-policy interval, written by name; None is last, so the default 0 is
 * Days.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model.Integration
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MappingUpdatePolicyIntervalUnit
    {
        Days,
        Hours,
        Minutes,
        Seconds,
        None
    }
}
