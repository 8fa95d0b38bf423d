/*
 * Groups the column sort positions of one board's smart action list, both set through the
 * constructor.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
	public class SmartActionListSortOrder
	{
		public SmartActionListSortOrder(int boardId,
			List<SmartActionListColumnSortOrder> sortOrders)
		{
			BoardId = boardId;
			SortOrders = sortOrders;
		}

		public List<SmartActionListColumnSortOrder> SortOrders { get; set; }
		public int BoardId { get; set; }
	}
}
