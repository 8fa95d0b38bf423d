// Stand-in for the GoApi SDK's voucher services (the seven *VoucherService classes of 016) (not in this repository): Go.cs builds it; nothing in this project calls a member of it.
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Voucher
{
    public class VoucherService
    {
        public VoucherService(IAuthorization authorization, Settings.Host host)
        {
        }
    }
}
