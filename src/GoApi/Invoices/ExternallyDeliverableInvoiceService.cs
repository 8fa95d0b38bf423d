/*
 * Reads externally deliverable invoices from their endpoint, fetches an invoice's EHF content as a
 * stream, and posts delivered requests. Lookup by id runs over the same queryable that Get()
 * returns, while the EHF and delivered calls address named actions on the endpoint, with the EHF
 * call passing the id as a query parameter.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace GoApi.Invoices
{ 
    public class ExternallyDeliverableInvoiceService : DataObjectBasicService<ExternallyDeliverableInvoice>
    {      

        [System.Obsolete("Please use a constructor specifying the endpoint mode")]
        public ExternallyDeliverableInvoiceService(IAuthorization authorization) : this(authorization, Settings.Mode)        
        {
        }

        public ExternallyDeliverableInvoiceService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.ExternallyDeliverableInvoiceApi))
        {
        }

        public virtual IQueryable<ExternallyDeliverableInvoice> Get()
        {
            return Get(null, null);
        }

        /// <summary>
        /// Takes the first item whose Id equals id and returns null when none matches.
        /// </summary>
        public ExternallyDeliverableInvoice Get(Guid id)
        {
            return Get(null, null).FirstOrDefault(d => d.Id == id);
        }

        public Stream GetInvoiceEhf(Guid invoiceId)
        {
            // Sends a GET to the InvoiceEhf action with the id as the invoiceId query parameter
            // and returns the response as a Stream.
            return CallApiMethodAsStream(HttpMethod.Get, "InvoiceEhf", null, new NameValueCollection { { "invoiceId", invoiceId.ToString() } });
        }

        public ExternallyDeliverableInvoice Delivered(ExternallyDeliverableInvoiceDeliveredRequest request)
        {
            // Posts the request to the delivered action and reads the response back as an
            // ExternallyDeliverableInvoice.
            return Post<ExternallyDeliverableInvoice>("delivered", request);
        }
    }
}
