// Stand-in for the GoApi SDK's employee service (not in this repository): Go.Employee; 008 calls Get() on it.
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Party
{
    public class EmployeeService(IAuthorization authorization, Settings.Host host)
        : DataObjectCrudService<Employee>(authorization, host.GetEndPoint(Settings.EndPoints.EmployeeApi));
}
