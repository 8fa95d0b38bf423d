/*
 * One stored value of a datasource, as GetValues reads it and WriteDataValue, WriteDataValues and
 * BatchReplace write it; ProjectId is nullable, so a value can stand without a project.
 */
namespace PelneNo.Api.Model.V1
{
    public class DataValue
    {
        public int Id { get; set; }
        public int DataSourceId { get; set; }
        public DateTime ValueDate { get; set; }
        public double Value { get; set; }
        public int? ProjectId { get; set; }
        public string Dimension { get; set; }
        public string Dimension2 { get; set; }
        public string Dimension3 { get; set; }
        public string Dimension4 { get; set; }
        public string Description { get; set; }
        public string ExternalId { get; set; }
    }
}
