// Stand-in for the GoApi SDK's VoucherLineType (not in this repository): only a property type of OutgoingInvoiceLine; no file reads a member of it.
namespace GoApi.Invoices
{
    public enum VoucherLineType
    {
    }
}
