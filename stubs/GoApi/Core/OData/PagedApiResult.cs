// Stand-in for the GoApi SDK's PagedApiResult (not in this repository): the items and count DataService.GetODataResultAsync returns.
using System.Collections.Generic;

namespace GoApi.Core.OData
{
    public class PagedApiResult<T> : IODataResult<T>
    {
        public PagedApiResult() : this(new List<T>(), 0)
        {
        }

        public PagedApiResult(List<T> items, int count)
        {
            Items = items;
            Count = count;
        }

        public List<T> Items { get; }

        public int Count { get; }
    }
}
