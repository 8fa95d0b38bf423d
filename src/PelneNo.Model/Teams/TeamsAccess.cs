/*
 * Access outcomes for a user and an organization signing in through Teams. The explicit values 0
 * to 5 keep stored or transmitted numbers stable even if members are reordered. JSON uses
 * camel-case names such as "existingOrgNoAutoSignup", and each member carries a Description
 * attribute with readable text.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.Teams
{
    [JsonConverter(typeof(StringEnumConverter), typeof(CamelCaseNamingStrategy))]
    public enum TeamsAccess
    {
        [System.ComponentModel.Description("User and org has access ")]
        [EnumMember]
        HasAccess = 0,
        [System.ComponentModel.Description("User and Org has no access")]
        [EnumMember]
        NewOrgNewUser = 1,
        [System.ComponentModel.Description("User is new but Org has access")]
        [EnumMember]
        ExistingOrgNewUser = 2,
        [System.ComponentModel.Description("Org has access but autosignup is disabled")]
        [EnumMember]
        ExistingOrgNoAutoSignup = 3,
        [System.ComponentModel.Description("Org does not have correct PelneNo license")]
        [EnumMember]
        WrongLicense = 4,
        [System.ComponentModel.Description("User is deleted")]
        [EnumMember]
        DeletedUser = 5
    }
}
