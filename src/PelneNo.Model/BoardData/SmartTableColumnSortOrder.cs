/*
 * Pairs a smart table column id with its sort position.
 */
namespace PelneNo.Model.BoardData
{
	public class SmartTableColumnSortOrder
	{
		public int SmartTableColumnId { get; set; }
		public int SortOrder { get; set; }
	}
}
