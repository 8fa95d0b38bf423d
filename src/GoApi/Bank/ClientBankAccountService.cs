/*
 * Gives create, read, update and delete access to client bank accounts through
 * DataObjectCrudService, at the host's client bank account endpoint.
 */
using GoApi.Core;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.Bank
{
	public class ClientBankAccountService : DataObjectCrudService<ClientBankAccount>
	{
        [System.Obsolete("Please use a constructor specifying the endpoint mode")]
        public ClientBankAccountService(IAuthorization authorization) : this(authorization, Settings.Mode)
        { }
        public ClientBankAccountService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.ClientBankAccountApi))
		{ }
	}
}
