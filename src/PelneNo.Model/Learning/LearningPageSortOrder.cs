/*
 * Pairs a page id with the sort orders of the items on it.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Learning
{
    public class LearningPageSortOrder
    {
        public int PageId { get; set; }

        public List<ItemSortOrder> SortOrders { get; set; }
    }
}
