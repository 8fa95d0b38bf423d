/*
 * Monitoring health states, written to JSON as camel-case names, e.g. RecentNoRun becomes
 * "recentNoRun".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.Monitoring
{
    [JsonConverter(typeof(StringEnumConverter), typeof(CamelCaseNamingStrategy))]
    public enum MonitorState
    {
        Success,
        RecentError,
        RecentNoRun,
        NoRun
    }
}
