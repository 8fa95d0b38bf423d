/*
 * Results of checking a user, written to JSON in camel case, e.g. ExistInAnotherInstallation
 * becomes "existInAnotherInstallation".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.Users
{
    [JsonConverter(typeof(StringEnumConverter),typeof(CamelCaseNamingStrategy))]
    public enum UserCheckupStatus
    {
        ActiveUser,
        NotExist,
        ExistInCurrentInstallation,
        ExistInAnotherInstallation
    }
  
}
