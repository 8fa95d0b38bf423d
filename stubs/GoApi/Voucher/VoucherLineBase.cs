// Stand-in for the GoApi SDK's VoucherLineBase (not in this repository): only the base of the voucher line classes; no file reads a member of it.
namespace GoApi.Voucher
{
    public abstract class VoucherLineBase
    {
    }
}
