/*
 * Describes one element of a datasource by type and source column, with an optional data list id.
 */
namespace PelneNo.Api.Model.V1
{
    public class DataSourceElement
    {
        public string Type { get; set; }
        public int? DataListId { get; set; }
        public string SourceColumn { get; set; }
    }
}
