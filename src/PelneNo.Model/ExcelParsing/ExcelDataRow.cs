/*
 * Holds one spreadsheet row as an array of untyped cell values.
 */
namespace PelneNo.Model.ExcelParsing
{
    public class ExcelDataRow
    {
        public object[] Values { get; set; }
    }
}
