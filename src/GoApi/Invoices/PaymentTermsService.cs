/*
 * Binds DataObjectCrudService to the payment terms endpoint of the given host, with no members of
 * its own.
 */
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Invoices
{ 
    public class PaymentTermsService : DataObjectCrudService<PaymentTerm>
    {
        public PaymentTermsService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.PaymentTerms))
        {
        }
    }
}
