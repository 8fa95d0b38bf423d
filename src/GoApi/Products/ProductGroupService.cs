/*
 * Create, read, update and delete client for product groups at the product group API endpoint; the
 * obsolete constructor passes the global Settings.Mode as the host.
 */
using System;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Products
{
    public class ProductGroupService : Core.DataObjectCrudService<ProductGroup>
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public ProductGroupService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        public ProductGroupService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProductGroupApi))
        {
        }
    }
}
