/*
 * Adds a list of items to the fields inherited from DataListInfo.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Data
{
    public class DataList : DataListInfo
    {
        public List<DataListItem> Items { get; set; }
    }
}
