/*
 * Groups the smart table row sort positions for one board, both set through the constructor.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
	public class SmartTableRowSortOrderList
	{
		public SmartTableRowSortOrderList(int boardId, List<SmartTableRowSortOrder> sortOrders)
		{
			BoardId = boardId;
			SortOrders = sortOrders;
		}

		public List<SmartTableRowSortOrder> SortOrders { get; set; }
		public int BoardId { get; set; }
	}
}
