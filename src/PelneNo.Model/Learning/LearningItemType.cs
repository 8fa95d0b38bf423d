/*
 * Learning item kinds; their JSON names pass through the project's LowerCaseNamingStrategy.
 */
using PelneNo.Model.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneNo.Model.Learning
{
    [JsonConverter(typeof(StringEnumConverter), typeof(LowerCaseNamingStrategy))]
    public enum LearningItemType { Chapter, Page }
}
