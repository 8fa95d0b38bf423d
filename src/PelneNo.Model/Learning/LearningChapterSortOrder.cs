/*
 * Pairs a chapter id with the sort orders of the items inside it.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Learning
{
    public class LearningChapterSortOrder
    {
        public int ChapterId { get; set; }

        public List<ItemSortOrder> SortOrders { get; set; }
    }
}
