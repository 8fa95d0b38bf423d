// Stand-in for the GoApi SDK's contact ultimate beneficial owner service (not in this repository): Go.cs builds it on its endpoint; nothing in this project calls a member of it.
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Party
{
    public class ContactUltimateBeneficialOwnerService(IAuthorization authorization, Settings.Host host)
        : DataService(authorization, host.GetEndPoint(Settings.EndPoints.ContactUltimateBeneficialOwner));
}
