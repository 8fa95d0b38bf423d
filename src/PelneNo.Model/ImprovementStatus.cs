/*
 * Improvement states, written to JSON by name; declaration order gives Suggested 0 through Open 7.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ImprovementStatus
    {
        Suggested, Planned, InProgress, Implemented, Evaluated, Archived, Activated, Open
    }
}
