// Stand-in for the GoApi SDK's time tracking services (hour types, entries, activities) (not in this repository): Go.cs builds it; nothing in this project calls a member of it.
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.TimeTracking
{
    public class TimeTrackingServices
    {
        public TimeTrackingServices(IAuthorization authorization, Settings.Host host)
        {
        }
    }
}
