// Stand-in for the GoApi SDK's OData result interfaces (not in this repository): what an asynchronous query returns.
using System.Collections.Generic;

namespace GoApi.Core.OData
{
    public interface IODataResult
    {
    }

    public interface IODataResult<T> : IODataResult
    {
        List<T> Items { get; }

        int Count { get; }
    }
}
