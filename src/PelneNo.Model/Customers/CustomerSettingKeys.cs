/*
 * Customer setting keys, written to JSON as camel-case names, e.g. DateFormat becomes "dateFormat"
 * and Fiscalmonth becomes "fiscalmonth".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace PelneNo.Model.Customers
{
    [JsonConverter(typeof(StringEnumConverter), typeof(CamelCaseNamingStrategy))]
    public enum CustomerSettingKeys
    {
        Language,
        Currency,
        Modules,
        DateFormat,
        Fiscalmonth
    }
}
