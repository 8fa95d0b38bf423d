/*
 * Holds one stored measurement for a customer and data source, optionally tied to an area, asset
 * or project, with up to four dimension labels. Excel import rows feed it through Map. IsDifferent
 * lets a caller check an existing row against an incoming import row before overwriting it.
 */
using PelneNo.Model.ExcelParsing;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.KPI
{
    public class DataValue
    {
        public int Id { get; set; }

        public int DataSourceId { get; set; }

        public int CustomerId { get; set; }

        public int? AreaId { get; set; }

        public int? AssetId { get; set; }

        public int? ProjectId { get; set; }

        public double? Value { get; set; }

        public string Description { get; set; }

        public string Dimension { get; set; }

        public string Dimension2 { get; set; }

        public string Dimension3 { get; set; }

        public string Dimension4 { get; set; }

        public DateTime ValueDate { get; set; }

        public DateTime RegistrationDate { get; set; }

        public string ExternalId { get; set; }

        /// <summary>
        /// NotMapped keeps this out of the database schema, so it holds only what code assigns.
        /// </summary>
        [NotMapped]
        public DataSource DataSource { get; set; }

        public DataValue()
        {
            // Stamped in UTC once, at construction; a later assignment replaces it.
            RegistrationDate = DateTime.UtcNow;
        }

        /// <summary>
        /// Id, CustomerId, ExternalId and RegistrationDate are not touched, so the caller must set
        /// them.
        /// </summary>
        public void Map(ExcelImportDataValue excelValue)
        {
            DataSourceId = excelValue.DataSourceId;
            AreaId = excelValue.AreaId;
            AssetId = excelValue.AssetId;
            ProjectId = excelValue.ProjectId;
            Value = excelValue.Value;
            ValueDate = excelValue.ValueDate;
            Description = excelValue.Description;
            Dimension = excelValue.Dimension;
            Dimension2 = excelValue.Dimension2;
            Dimension3 = excelValue.Dimension3;
            Dimension4 = excelValue.Dimension4;
        }

        public override string ToString()
        {
            // ToLocalTime treats a ValueDate of Unspecified kind as UTC, so the printed time
            // depends on the machine's zone.
            return $"Data Source id: {DataSourceId}, Value: {Value}, Time: {ValueDate.ToLocalTime()}";
        }

        /// <summary>
        /// Checks the fields Map copies except DataSourceId. Two nulls count as equal, and strings
        /// must match exactly, so null and empty differ.
        /// </summary>
        public bool IsDifferent(ExcelImportDataValue excelValue)
        {
            if (Value != excelValue.Value) return true;
            if (ValueDate != excelValue.ValueDate) return true;
            if (AreaId != excelValue.AreaId) return true;
            if (AssetId != excelValue.AssetId) return true;
            if (ProjectId != excelValue.ProjectId) return true;
            if (Description != excelValue.Description) return true;
            if (Dimension != excelValue.Dimension) return true;
            if (Dimension2 != excelValue.Dimension2) return true;
            if (Dimension3 != excelValue.Dimension3) return true;
            if (Dimension4 != excelValue.Dimension4) return true;
            return false;
        }
    }
}
