/*
 * Binds DataObjectCrudService to the invoice attachment endpoint, with no members of its own.
 */
using System; 
using GoApi.Core; 
using GoApi.Core.Global;

namespace GoApi.Invoices
{
    public class InvoiceAttachmentService : DataObjectCrudService<InvoiceAttachment>
    {
        /// <summary>
        /// For callers without a host; uses Settings.Mode as the host.
        /// </summary>
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public InvoiceAttachmentService(IAuthorization authorization) : this(authorization, Settings.Mode)
        {            
        }

        public InvoiceAttachmentService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.InvoiceAttachmentApi))
        {
        }        
    }
}
