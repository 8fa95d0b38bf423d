/*
 * Describes one bank account of the client, with its code, bank, country, currency and linked
 * general ledger account. The payment service flags and IsCurrentAccount have internal setters, so
 * callers can read them but not change them.
 */
using GoApi.Common;
using GoApi.Core;

namespace GoApi.Bank
{
	public class ClientBankAccount : DataObject
    {
	    public long? Id { get; set; }
        public string Code { get; set; }
        public string BicSwift { get; set; }
        public string BankName { get; set; }
        public long? GeneralLedgerAccountCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
	    public bool HasOutgoingPaymentService { get; internal set; }
	    public bool HasIncomingPaymentService { get; internal set; }
	    public bool? IsClientTrustAccount { get; set; }
	    public bool? IsCurrentAccount { get; internal set; }
	    public AgricultureDepartment? GeneralLedgerAccountAgricultureDepartment { get; set; }
    }
}
