/*
 * Job log message kinds, written to JSON as camel-case names, e.g. JobStarted becomes
 * "jobStarted".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.Jobs
{
    [JsonConverter(typeof(StringEnumConverter),typeof(CamelCaseNamingStrategy))]
    public enum LogMessageType { Success, Error, Warning, Information, JobStarted, JobFinished, JobFailed}
}
