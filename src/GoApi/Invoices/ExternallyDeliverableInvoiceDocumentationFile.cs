/*
 * File sent with a delivered request: contents as a Base64 string plus a file name.
 */
using GoApi.Core;

namespace GoApi.Invoices
{
    public class ExternallyDeliverableInvoiceDocumentationFile : DataObject
    {
        public string Base64EncodedData { get; set; }
        public string FileName { get; set; }
    }
}
