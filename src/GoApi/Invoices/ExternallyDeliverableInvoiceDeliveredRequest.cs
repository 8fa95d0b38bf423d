/*
 * Request body that ExternallyDeliverableInvoiceService.Delivered posts to the delivered action;
 * it names the invoice by Guid and can carry a documentation file and a comment.
 */
using GoApi.Core;
using System;

namespace GoApi.Invoices
{
    public class ExternallyDeliverableInvoiceDeliveredRequest : DataObject
    {
        public Guid ExternallyDeliverableInvoiceId { get; set; }
        public ExternallyDeliverableInvoiceDocumentationFile File { get; set; }        
        public string Comment { get; set; }
        public bool ExemptDebtCollection { get; set; }
    }
}
