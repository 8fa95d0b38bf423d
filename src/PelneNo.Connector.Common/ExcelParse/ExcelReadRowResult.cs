/*
 * Holds the outcome of reading one spreadsheet row into a T. The new() constraint lets Item start
 * as an empty instance, never null.
 */
namespace PelneNo.Connector.Common.ExcelParse
{
    public enum ExcelReadRowStatus
    {
        Success, Warning, Error
    }
    public class ExcelReadRowResult<T> where T : new()
    {
        public ExcelReadRowStatus Status { get; set; }
        public int RowIndex { get; set; }
        public string Column { get; set; }
        public T Item { get; set; } = new T();
        public string ErrorMsg { get; set; } = "";
    }
}
