/*
 * Groups the row sort positions of one board's smart action list, both set through the
 * constructor.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
	public class SmartActionListRowSortOrderList
	{
		public SmartActionListRowSortOrderList(int boardId,
			List<SmartActionListRowSortOrder> sortOrders)
		{
			BoardId = boardId;
			SortOrders = sortOrders;
		}

		public List<SmartActionListRowSortOrder> SortOrders { get; set; }
		public int BoardId { get; set; }
	}
}
