/*
 * Represents one value row read for import: an optional Id, location, project, value, description,
 * four dimension codes and a local date that is converted to UTC on demand.
 */
using PelneNo.Model.Extensions;
using System;

namespace PelneNo.Model.ExcelParsing
{
    public class ExcelImportDataValue
    {
        /// <summary>
        /// TimeZone can only be set here, and Description starts as an empty string rather than
        /// null.
        /// </summary>
        public ExcelImportDataValue(int dataSourceId, string timeZone)
        {
            TimeZone = timeZone;
            DataSourceId = dataSourceId;
            Description = "";
        }

        public int? Id { get; set; }
        public int DataSourceId { get; set; }

        // Location
        public int? AreaId { get; set; }
        public int? AssetId { get; set; }

        // Project
        public int? ProjectId { get; set; }

        public double? Value { get; set; }
        public string Description { get; set; }

        // Codes (activity, responsible type, etc.)
        public string Dimension { get; set; }
        public string Dimension2 { get; set; }
        public string Dimension3 { get; set; }
        public string Dimension4 { get; set; }

        public DateTime? LocalValueDate { get; set; }

        /// <summary>
        /// Recomputed on every read from LocalValueDate in TimeZone, so LocalValueDate must have a
        /// value; for example, 10:00 in a zone at +01:00 gives 09:00 UTC.
        /// </summary>
        public DateTime ValueDate
        {
            get { return LocalValueDate.Value.ConvertToUtc(TimeZone); }
        }

        public DateTime RegistrationDate { get; set; }

        public string TimeZone { get; private set; }
    }
}
