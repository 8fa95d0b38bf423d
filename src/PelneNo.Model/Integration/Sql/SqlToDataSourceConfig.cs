using System.Collections.Generic;
using System.Linq;
using NodaTime;

namespace PelneNo.Model.Integration.Sql
{
    /// <summary>
    /// A SQL job part's config: the query, the connection string by name, the datasource its rows are written to,
    /// how its columns map to a data value and how the datasource is updated.
    /// </summary>
    public class SqlToDataSourceConfig
    {
        public int DataSourceId { get; set; }
        public string SqlConnectionStringName { get; set; }
        public string SqlQuery { get; set; }
        public string TimeZone { get; set; }
        public MappingUpdatePolicy UpdatePolicy { get; set; }
        public MappingUpdatePolicyIntervalUnit UpdatePolicyIntervalUnit { get; set; }
        public int UpdatePolicyInterval { get; set; }
        public int UpdatePolicyIntervalFuture { get; set; }
        public List<ColumnDataSourceMapping> ColumnMappings { get; set; } = new List<ColumnDataSourceMapping>();

        /// <summary>
        /// The first mapping with a matching TargetType wins if several share it, and the result is
        /// null when none does. The same holds for the time and value lookups below.
        /// </summary>
        public ColumnDataSourceMapping GetDateMapping() => ColumnMappings.FirstOrDefault(m => m.TargetType == "date");

        public ColumnDataSourceMapping GetTimeMapping() => ColumnMappings.FirstOrDefault(m => m.TargetType == "time");

        public ColumnDataSourceMapping GetValueMapping() => ColumnMappings.FirstOrDefault(m => m.TargetType == "value");

        /// <summary>
        /// Every mapping that is not date, time or value, including those whose TargetType is null.
        /// </summary>
        public List<ColumnDataSourceMapping> GetExtraMapping() =>
            ColumnMappings.Where(m => m.TargetType != "date" && m.TargetType != "time" && m.TargetType != "value").ToList();

        /// <summary>
        /// GetZoneOrNull returns null for an unknown id instead of throwing, so this is false for
        /// blank or unknown names.
        /// </summary>
        public bool IsTimeZoneValid() => !string.IsNullOrWhiteSpace(TimeZone) && DateTimeZoneProviders.Tzdb.GetZoneOrNull(TimeZone) != null;

        /// <summary>
        /// Throws on a null TimeZone, so call IsTimeZoneValid first. The match ignores case, so
        /// "utc" counts as UTC.
        /// </summary>
        public bool HasTimeZoneOtherThanUtc() => TimeZone.ToUpper() != "UTC";
    }
}
