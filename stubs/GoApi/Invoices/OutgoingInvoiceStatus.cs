// Stand-in for the GoApi SDK's OutgoingInvoiceStatus (not in this repository): only a property type of OutgoingInvoice and OutgoingInvoiceListItem; no file reads a member of it.
namespace GoApi.Invoices
{
    public enum OutgoingInvoiceStatus
    {
    }
}
