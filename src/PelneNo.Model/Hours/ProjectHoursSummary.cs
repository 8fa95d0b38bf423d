/*
 * Holds per-project hour rows for one data source, along with total hours and optional invoice
 * hours.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Hours
{
    public class ProjectHoursSummary
    {
        public int DataSourceId { get; set; }
        public List<ProjectHours> ProjectHours { get; set; }
        public double TotalHours { get; set; }
        public double? InvoiceHours { get; set; }
    }
}
