/*
 * Groups the row sort positions for one board, both given together at construction.
 */
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
	public class ProjectBoardRowSortOrderList
	{
		public ProjectBoardRowSortOrderList(int boardId, List<ProjectBoardRowSortOrder> sortOrders)
		{
			BoardId = boardId;
			SortOrders = sortOrders;
		}

		public List<ProjectBoardRowSortOrder> SortOrders { get; set; }
		public int BoardId { get; set; }
	}
}
