/*
 * Page and count, a time period and columns for a KPI data table.
 */
using System.Collections.Generic;

namespace PelneNo.Model.KPI.DataTable
{
    public class TableParams
    {
        public int Page { get; set; }
        public int Count { get; set; }
        public TimePeriod TimePeriod { get; set; }
        public List<Column> Columns { get; set; }
    }
}
