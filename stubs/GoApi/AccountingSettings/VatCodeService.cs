// Stand-in for the GoApi SDK's VAT code service (not in this repository): Go.cs builds it on its endpoint; nothing in this project calls a member of it.
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.AccountingSettings
{
    public class VatCodeService(IAuthorization authorization, Settings.Host host)
        : DataService(authorization, host.GetEndPoint(Settings.EndPoints.VatCodeApi));
}
