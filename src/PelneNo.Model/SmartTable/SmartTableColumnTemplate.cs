/*
 * A column template carrying only its integer sort order.
 */
namespace PelneNo.Model.SmartTable
{
    public class SmartTableColumnTemplate
    {
        public int SortOrder { get; set; }
    }
}
