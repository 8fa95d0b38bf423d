/*
 * A datasource and its element definitions; Elements starts as an empty list, so it is not null
 * when the JSON omits it.
 */
namespace PelneNo.Api.Model.V1
{
    public class DataSource
    {
        public int Id { get; set; }
        public List<DataSourceElement> Elements { get; set; } = new List<DataSourceElement>();
    }
}
