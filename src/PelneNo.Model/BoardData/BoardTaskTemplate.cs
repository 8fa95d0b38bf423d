/*
 * Places a template by SortOrder, under an optional parent given by ParentId.
 */
namespace PelneNo.Model.BoardData
{
    public class BoardTaskTemplate
    {
        public int? ParentId { get; set; }
        public int SortOrder { get; set; }
    }
}
