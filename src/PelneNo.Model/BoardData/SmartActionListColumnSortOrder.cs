/*
 * Pairs a smart action list column id with its sort position.
 */
namespace PelneNo.Model.BoardData
{
	public class SmartActionListColumnSortOrder
	{
		public int SmartActionListColumnId { get; set; }
		public int SortOrder { get; set; }
	}
}
