/*
 * Groups the smart table column sort positions for one board, both set through the constructor.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
	public class SmartTableSortOrder
	{
		public SmartTableSortOrder(int boardId, List<SmartTableColumnSortOrder> sortOrders)
		{
			BoardId = boardId;
			SortOrders = sortOrders;
		}

		public List<SmartTableColumnSortOrder> SortOrders { get; set; }
		public int BoardId { get; set; }
	}
}
