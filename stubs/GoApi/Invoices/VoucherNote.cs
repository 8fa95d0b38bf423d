// Stand-in for the GoApi SDK's VoucherNote (not in this repository): only passed through by the invoice services' note methods; no file reads a member of it.
namespace GoApi.Invoices
{
    public class VoucherNote
    {
    }
}
