using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model.Integration
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MappingUpdatePolicy { UpdateByTime, UpdateByExternalId, ReplaceAll, AppendOnly }
}
