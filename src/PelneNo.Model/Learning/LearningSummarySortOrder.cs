/*
 * Pairs the Summary number with a list of item sort orders.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Learning
{
    public class LearningSummarySortOrder
    {
        public int Summary { get; set; }

        public List<ItemSortOrder> SortOrders { get; set; }
    }
}
