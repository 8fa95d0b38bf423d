/*
 * Paging values: how many items to skip and how many to take.
 */
namespace PelneNo.Model.KPI
{
    public class QueryOptions
    {
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
