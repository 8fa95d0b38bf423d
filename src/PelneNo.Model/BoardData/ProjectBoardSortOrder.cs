/*
 * Groups the attribute sort positions for one board, both set through the constructor.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
	public class ProjectBoardSortOrder
	{
		public ProjectBoardSortOrder(int boardId,
			List<ProjectBoardAttributeSortOrder> sortOrders)
		{
			BoardId = boardId;
			SortOrders = sortOrders;
		}

		public List<ProjectBoardAttributeSortOrder> SortOrders { get; set; }
		public int BoardId { get; set; }
	}
}
