/*
 * Gives create, read, update and delete access to general ledger accounts by handing an
 * authorization and an endpoint address to the generic DataObjectCrudService base.
 */
using GoApi.Core;
using GoApi.Core.Global;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.AccountingSettings
{
	public class GeneralLedgerAccountService : DataObjectCrudService<GeneralLedgerAccount>
	{
        [System.Obsolete("Please use a constructor specifying the endpoint mode")]
        public GeneralLedgerAccountService(IAuthorization authorization) : base(authorization, Settings.GeneralLedgerAccountApiEndPoint)
        { }
        /// <summary>
        /// Looks up the endpoint on the given host, while the obsolete overload takes a fixed value
        /// from Settings.
        /// </summary>
        public GeneralLedgerAccountService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.GeneralLedgerAccountApi))
		{	}
	}
}
