/*
 * Shape of one job part's JSON config; an absent startRow deserializes to 0.
 */
using PelneNo.Model.Integration;

namespace PelneNo.Jobs.ExcelImporter.Model
{
    public class ExcelJobConfig
    {
        public string FilePath { get; set; } = string.Empty;
        public List<ColumnDataSourceMapping> ColumnMappings { get; set; } = new List<ColumnDataSourceMapping>();
        public int startRow { get; set; }
    }
}
