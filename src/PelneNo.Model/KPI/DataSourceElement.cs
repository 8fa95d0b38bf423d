/*
 * Describes one field of a data source: its label, its type, whether it is mandatory, its source
 * column, and an optional data list id.
 */
namespace PelneNo.Model.KPI
{
    public class DataSourceElement
    {
        public int Id { get; set; }
        public string Label { get; set; }
        public string Type { get; set; }
        public bool IsMandatory { get; set; }
        public string SourceColumn { get; set; }
        public int DataSourceId { get; set; }
        public int? DataListId { get; set; }
    }
}
