// Stand-in for the GoApi SDK's SendInvoiceRequest (not in this repository): only passed through by OutgoingInvoiceService.SendInvoice; no file reads a member of it.
namespace GoApi.Invoices
{
    public class SendInvoiceRequest
    {
    }
}
