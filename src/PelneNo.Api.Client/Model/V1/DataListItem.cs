/*
 * One item of a data list, as DatalistsApi reads and creates it.
 */
namespace PelneNo.Api.Model.V1
{
    public class DataListItem
    {
        public int Id { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
    }
}
