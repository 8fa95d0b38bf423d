// Stand-in for the GoApi SDK's VoucherType (not in this repository): only a property type of DebtCollectionInvoiceMatch; no file reads a member of it.
namespace GoApi.Common
{
    public enum VoucherType
    {
    }
}
