// Stand-in for the GoApi SDK's IODataQueryable (not in this repository): a query that DataObjectServiceQuery can also run asynchronously.
using System.Linq;
using System.Threading.Tasks;

namespace GoApi.Core.OData
{
    public interface IODataQueryable<T> : IQueryable<T>
    {
        Task<IODataResult<T>> ExecuteQueryAsync(ODataQueryOptions options = null);
    }
}
