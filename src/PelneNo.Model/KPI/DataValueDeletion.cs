/*
 * Names one value to delete by its id and the data source holding it.
 */
namespace PelneNo.Model.KPI
{
    public class DataValueDeletion
    {
        public int DataSourceId { get; set; }
        public int ValueId { get; set; }
    }
}
