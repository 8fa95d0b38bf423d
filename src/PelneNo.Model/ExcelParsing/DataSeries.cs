/*
 * Describes a named series of spreadsheet rows, with a ColumnIndex that describes their columns.
 */
using System.Collections.Generic;

namespace PelneNo.Model.ExcelParsing
{
    public class DataSeries
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public ColumnIndex Index { get; set; }
        public List<ExcelDataRow> Rows { get; set; }
    }
}
