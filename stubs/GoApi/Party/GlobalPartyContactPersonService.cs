// Stand-in for the GoApi SDK's party contact person service (not in this repository): Go.cs builds it on its endpoint; nothing in this project calls a member of it.
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Party
{
    public class GlobalPartyContactPersonService(IAuthorization authorization, Settings.Host host)
        : DataService(authorization, host.GetEndPoint(Settings.EndPoints.ContactPerson));
}
