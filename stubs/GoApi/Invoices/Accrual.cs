// Stand-in for the GoApi SDK's Accrual (not in this repository): only a property type of OutgoingInvoiceLine and the invoice voucher lines; no file reads a member of it.
namespace GoApi.Invoices
{
    public class Accrual
    {
    }
}
