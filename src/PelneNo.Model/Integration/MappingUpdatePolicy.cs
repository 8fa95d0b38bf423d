/*
 * Policies for applying mapped integration data, written to JSON by their upper-case names, e.g.
 * "REPLACE_ALL_DATA".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model.Integration
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MappingUpdatePolicy { MAXIMUM_VALIDITY_PERIOD, ADD_AND_UPDATE_CHANGED, REPLACE_ALL_DATA, ADD_AND_OVERWRITE_DATA }
}
