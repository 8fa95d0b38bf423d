using System.Linq;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Products
{
    public class ProductInventoryEntryService : Core.DataObjectBasicService<ProductInventoryEntry>
    {
        public ProductInventoryEntryService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProductInventoryEntryApi))
        {
        }

        /// <summary>
        /// Gets all product inventory entries for all products, will return a lot of objects 
        /// </summary>
        /// <returns></returns>
        public virtual IQueryable<ProductInventoryEntry> Get()
        {
            // A null path adds no product route segment, so entries for every product come back.
            return Get(null);
        }
    }
}
