// Stand-in for the GoApi SDK's payroll services (salary lines, pay items) (not in this repository): Go.cs builds it; nothing in this project calls a member of it.
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Payroll
{
    public class PayrollServices
    {
        public PayrollServices(IAuthorization authorization, Settings.Host host)
        {
        }
    }
}
