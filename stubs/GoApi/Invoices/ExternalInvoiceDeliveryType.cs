// Stand-in for the GoApi SDK's ExternalInvoiceDeliveryType (not in this repository): only a property type of ExternallyDeliverableInvoice; no file reads a member of it.
namespace GoApi.Invoices
{
    public enum ExternalInvoiceDeliveryType
    {
    }
}
