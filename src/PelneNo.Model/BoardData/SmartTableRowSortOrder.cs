/*
 * Pairs a smart table row id with its sort position.
 */
namespace PelneNo.Model.BoardData
{
	public class SmartTableRowSortOrder
	{
		public int SmartTableRowId { get; set; }
		public int SortOrder { get; set; }
	}
}
