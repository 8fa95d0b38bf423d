// Stand-in for the GoApi SDK's ODataQueryOptions (not in this repository): the query options LinqToOData fills
// and DataObjectServiceQueryProvider turns into the URI's query ($filter, $orderby, $skip, $top).
using System.Collections.Specialized;

namespace GoApi.Core.OData
{
    public class ODataQueryOptions
    {
        public string Filter { get; set; }

        public string OrderBy { get; set; }

        public int? Skip { get; set; }

        public int? Top { get; set; }

        public NameValueCollection ToNameValueCollection()
        {
            var result = new NameValueCollection();
            if (Filter != null) result.Add("$filter", Filter);
            if (OrderBy != null) result.Add("$orderby", OrderBy);
            if (Skip != null) result.Add("$skip", Skip.ToString());
            if (Top != null) result.Add("$top", Top.ToString());
            return result;
        }
    }
}
