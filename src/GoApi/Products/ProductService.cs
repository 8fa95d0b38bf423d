/*
 * Create, read, update and delete client for products at the product API endpoint; the obsolete
 * constructor passes the global Settings.Mode to the host constructor.
 */
using System;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Products
{
    public class ProductService : Core.DataObjectCrudService<Product>
    {
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public ProductService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {
        }

        public ProductService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProductApi))
        {
        }
    }
}
