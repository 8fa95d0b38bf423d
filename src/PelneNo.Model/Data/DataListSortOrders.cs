/*
 * A data list id with a list of item sort orders.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Data
{
    public class DataListSortOrders
    {
        public int DataListId { get; set; }

        public List<ItemSortOrder> SortOrders { get; set; }
    }
}
