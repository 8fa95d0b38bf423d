/*
 * Binds DataObjectCrudService to the delivery terms endpoint of the given host; it adds no members
 * and has no host-less constructor.
 */
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Invoices
{ 
    public class DeliveryTermsService : DataObjectCrudService<DeliveryTerm>
    {
        public DeliveryTermsService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.DeliveryTerms))
        {
        }
    }
}
