/*
 * Gives create, read, update and delete access to bank transfers through DataObjectCrudService, at
 * the bank transfer endpoint of the chosen host.
 */
using GoApi.Core;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.Bank
{
	public class BankTransferService : DataObjectCrudService<BankTransfer>
	{
        [System.Obsolete("Please use a constructor specifying the endpoint mode")]
        public BankTransferService(IAuthorization authorization) : this(authorization, Settings.Mode)
        { }
        public BankTransferService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.BankTransferApi))
		{ }
	}
}
