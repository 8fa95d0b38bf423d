/*
 * Gives create, read, update and delete access to budgets at the host's Budget endpoint, with a
 * single constructor.
 */
using GoApi.Core;
using GoApi.Core.Global;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.Budget
{
	public class BudgetService : DataObjectCrudService<Budget>
	{
	    public BudgetService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.Budget))
		{
		}
	}
}
