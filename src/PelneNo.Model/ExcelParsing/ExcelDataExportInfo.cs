/*
 * Carries export settings: customer, data source, time zone and offset, export time, export type
 * and filter options.
 */
using PelneNo.Model.KPI;
using System;

namespace PelneNo.Model.ExcelParsing
{
    public class ExcelDataExportInfo
    {
        /// <summary>
        /// Only the customer id is required here; the offset starts at zero and every other
        /// property keeps its default until set.
        /// </summary>
        public ExcelDataExportInfo(int customerId)
        {
            CustomerId = customerId;
            TimezoneOffsetInMinutes = 0;
        }

        public int CustomerId { get; set; }

        public int DataSourceId { get; set; }

        public int TimezoneOffsetInMinutes { get; set; }

        public string TimeZone { get; set; }

        public DateTime ExportDateInUtc { get; set; }

        public string ExportType { get; set; }

        public DataValueQueryOptions FilterOptions { get; set; }
    }
}
