/*
 * Resolves the ledger API's base addresses and endpoint URIs. GetBaseUrl maps an EndPointMode to a
 * base address. Host captures that address once for a chosen mode and resolves the relative paths
 * in EndPoints against it. The obsolete static properties rebuild the same kind of URIs on every
 * read from the process-wide Mode. Services elsewhere take a Host and pass one EndPoints constant
 * to GetEndPoint to get their base URI, so changing Mode affects only the legacy properties and
 * never an existing Host.
 */
using System;

namespace GoApi.Core.Global;

public static class Settings
{
    private static string GetBaseUrl(
        EndPointMode mode,
        string? debugEndPointUrl = null) => mode switch
    {
        EndPointMode.Test => "https://api-test.ledger.example",
        EndPointMode.Beta => "https://api-beta.ledger.example",
        EndPointMode.Demo => "https://api-demo.ledger.example",
        EndPointMode.Production => "https://api.ledger.example",
        EndPointMode.Debug => string.IsNullOrEmpty(debugEndPointUrl) ? "http://api.go.debug" : debugEndPointUrl!,
        _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, "Invalid endpoint mode")
    };

    #region Legacy settings

    /// <summary>
    /// Recomputed from the static Mode on each read, so it follows any later change to Mode.
    /// </summary>
    [Obsolete("Please use new Host([mode]).Url instead")]
    public static string AuthServer => GetBaseUrl(Mode);

    /// <summary>
    /// Returns the same base address as AuthServer, because both call GetBaseUrl with the same
    /// Mode.
    /// </summary>
    [Obsolete("Please use new Host([mode]).Url instead")]
    public static string ApiServer => GetBaseUrl(Mode);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.Authorization) instead")]
    public static Uri AuthorizationEndPointUri => new Uri(new Uri(AuthServer), EndPoints.Authorization);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.Token) instead")]
    public static Uri TokenEndPointUri => new Uri(new Uri(AuthServer), EndPoints.Token);

    [Obsolete("Please use new Host([mode]).Url instead")]
    public static Uri ApiBaseUri => new Uri(new Uri(ApiServer), "/");

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ClientApi) instead")]
    public static Uri ClientApiEndPoint => new Uri(ApiBaseUri, EndPoints.ClientApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ClientAuthApi) instead")]
    public static Uri ClientAuthApiEndPoint => new Uri(ApiBaseUri, EndPoints.ClientAuthApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.CustomerApi) instead")]
    public static Uri CustomerApiEndPoint => new Uri(ApiBaseUri, EndPoints.CustomerApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.EmployeeApi) instead")]
    public static Uri EmployeeApiEndPoint => new Uri(ApiBaseUri, EndPoints.EmployeeApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.SupplierApi) instead")]
    public static Uri SupplierApiEndPoint => new Uri(ApiBaseUri, EndPoints.SupplierApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ProjectApi) instead")]
    public static Uri ProjectApiEndPoint => new Uri(ApiBaseUri, EndPoints.ProjectApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ProjectTeamMemberApi) instead")]
    public static Uri ProjectTeamMemberApiEndPoint => new Uri(ApiBaseUri, EndPoints.ProjectTeamMemberApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ProjectActivityApi) instead")]
    public static Uri ProjectActivityApiEndPoint => new Uri(ApiBaseUri, EndPoints.ProjectActivityApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.DepartmentApi) instead")]
    public static Uri DepartmentApiEndPoint => new Uri(ApiBaseUri, EndPoints.DepartmentApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.VatCodeApi) instead")]
    public static Uri VatCodeApiEndPoint => new Uri(ApiBaseUri, EndPoints.VatCodeApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ImportApi) instead")]
    public static Uri ImportApiEndPoint => new Uri(ApiBaseUri, EndPoints.ImportApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.OutgoingInvoiceApi) instead")]
    public static Uri OutgoingInvoiceApiEndPoint => new Uri(ApiBaseUri, EndPoints.OutgoingInvoiceApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.RecurringInvoiceApi) instead")]
    public static Uri RecurringInvoiceApiEndPoint => new Uri(ApiBaseUri, EndPoints.RecurringInvoiceApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.InvoiceAttachmentApi) instead")]
    public static Uri InvoiceAttachmentApiEndPoint => new Uri(ApiBaseUri, EndPoints.InvoiceAttachmentApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.TrialBalanceReportApi) instead")]
    public static Uri TrialBalanceReportApiEndPoint => new Uri(ApiBaseUri, EndPoints.TrialBalanceReportApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.AccountTransactionsReportApi) instead")]
    public static Uri AccountTransactionsReportApiEndPoint => new Uri(ApiBaseUri, EndPoints.AccountTransactionsReportApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.InvoiceJournalReportApi) instead")]
    public static Uri InvoiceJournalReportApiEndPoint => new Uri(ApiBaseUri, EndPoints.InvoiceJournalReportApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.CustomerLedgerReportApi) instead")]
    public static Uri CustomerLedgerReportApiEndPoint => new Uri(ApiBaseUri, EndPoints.CustomerLedgerReportApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.SupplierLedgerReportApi) instead")]
    public static Uri SupplierLedgerReportApiEndPoint => new Uri(ApiBaseUri, EndPoints.SupplierLedgerReportApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.BlobApi) instead")]
    public static Uri BlobApiEndPoint => new Uri(ApiBaseUri, EndPoints.BlobApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ProductApi) instead")]
    public static Uri ProductApiEndPoint => new Uri(ApiBaseUri, EndPoints.ProductApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ProductGroupApi) instead")]
    public static Uri ProductGroupApiEndPoint => new Uri(ApiBaseUri, EndPoints.ProductGroupApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ContactGroupApi) instead")]
    public static Uri ContactGroupApiEndPoint => new Uri(ApiBaseUri, EndPoints.ContactGroupApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.UsageReportApi) instead")]
    public static Uri UsageReportApiEndPoint => new Uri(ApiBaseUri, EndPoints.UsageReportApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.SalaryLineApi) instead")]
    public static Uri SalaryLineApiEndPoint => new Uri(ApiBaseUri, EndPoints.SalaryLineApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.PayItemApi) instead")]
    public static Uri PayItemApiEndPoint => new Uri(ApiBaseUri, EndPoints.PayItemApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.HourTypeApi) instead")]
    public static Uri HourTypeApiEndPoint => new Uri(ApiBaseUri, EndPoints.HourTypeApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.TimeTrackingEntryApi) instead")]
    public static Uri TimeTrackingEntryApiEndPoint => new Uri(ApiBaseUri, EndPoints.TimeTrackingEntryApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ActivityApi) instead")]
    public static Uri ActivityApiEndPoint => new Uri(ApiBaseUri, EndPoints.ActivityApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ClientBankAccountApi) instead")]
    public static Uri ClientBankAccountApiEndPoint => new Uri(ApiBaseUri, EndPoints.ClientBankAccountApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.BankTransferApi) instead")]
    public static Uri BankTransferApiEndPoint => new Uri(ApiBaseUri, EndPoints.BankTransferApi); 

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.GeneralLedgerAccountApi) instead")]
    public static Uri GeneralLedgerAccountApiEndPoint => new Uri(ApiBaseUri, EndPoints.GeneralLedgerAccountApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.SubledgerNumberSeriesApi) instead")]
    public static Uri SubledgerNumberSeriesApiEndPoint => new Uri(ApiBaseUri, EndPoints.SubledgerNumberSeriesApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.LocationApi) instead")]
    public static Uri LocationApiEndPoint => new Uri(ApiBaseUri, EndPoints.LocationApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.BrandingThemeApi) instead")]
    public static Uri BrandingThemeApiEndPoint => new Uri(ApiBaseUri, EndPoints.BrandingThemeApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.DebtCollectionApi) instead")]
    public static Uri DebtCollectionApiEndPoint => new Uri(ApiBaseUri, EndPoints.DebtCollectionApi);

    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.JournalEntryVoucherApi) instead")]
    public static Uri JournalEntryVoucherApiEndPoint => new Uri(ApiBaseUri, EndPoints.JournalEntryVoucherApi);
    
    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ExternallyDeliverableInvoiceApi) instead")]
    public static Uri ExternallyDeliverableInvoiceApiEndPoint => new Uri(ApiBaseUri, EndPoints.ExternallyDeliverableInvoiceApi);
    
    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.ContactPerson) instead")]
    public static Uri ContactPersonEndPoint => new Uri(ApiBaseUri, EndPoints.ContactPerson);

    /// <summary>
    /// As with ContactPersonEndPoint, the property and constant names carry no Api suffix, but
    /// resolution against ApiBaseUri is unchanged.
    /// </summary>
    [Obsolete("Please use new Host([mode]).GetEndPoint(Settings.EndPoints.PartyBankAccount) instead")]
    public static Uri PartyBankAccountEndPoint => new Uri(ApiBaseUri, EndPoints.PartyBankAccount);

    #endregion
    
    /// <summary>
    /// Captures the base address for one mode at construction, so each Go instance can target its
    /// own environment regardless of the static Mode. Construction throws
    /// ArgumentOutOfRangeException for an unknown mode. Under Debug it throws UriFormatException
    /// when the debug URL is not absolute, e.g. "debug-host". The default debug URL equals
    /// GetBaseUrl's fallback, so passing null or "" gives the same address. default(Host) skips the
    /// constructor and leaves Url null.
    /// </summary>
    public struct Host(Settings.EndPointMode mode, string debugEndPointUrl = "http://api.go.debug")
    {
        /// <summary>
        /// Records which environment this host targets; nothing in Host reads it after
        /// construction.
        /// </summary>
        public readonly EndPointMode Mode = mode;
        public readonly Uri Url = new(GetBaseUrl(mode, debugEndPointUrl), UriKind.Absolute);
        
        /// <summary>
        /// Lets an EndPointMode be passed wherever a Host is expected, e.g. new
        /// BankJournalVoucherService(auth, Settings.EndPointMode.Test). The conversion always uses
        /// the default debug URL, so a custom Debug address needs the constructor.
        /// </summary>
        public static implicit operator Host(EndPointMode mode) => new(mode);

        public Uri GetEndPoint(string endPointSubPath) => string.IsNullOrEmpty(endPointSubPath)
            ? Url
            : new Uri(Url, endPointSubPath);

        public override string ToString() => Url.ToString();
    }

    /// <summary>
    /// Specify endpoint mode directly per Go instance instead. See <see cref="Host" />.
    /// </summary>
    [Obsolete("Specify endpoint mode directly per Go instance instead")]
    public static EndPointMode Mode { get; set; } = EndPointMode.Production;

    /// <summary>
    /// Production is 0, so an unassigned EndPointMode field or default(EndPointMode) means
    /// Production. GetBaseUrl handles exactly these five members and throws for any other value.
    /// </summary>
    public enum EndPointMode
    {
        Production = 0,
        Test = 1,
        Beta = 2,
        Demo = 3,
        /// <summary>
        /// Debug is the only mode whose address the caller can supply, through Host's
        /// debugEndPointUrl.
        /// </summary>
        Debug = 999
    }

    /// <summary>
    /// Static, so a value set here applies process-wide to every reader at once; nothing in this
    /// file reads it.
    /// </summary>
    public static int MaxNumberOfRetriesWhenThrottledByTheServer { get; set; } = 10;

    public static class EndPoints
    {
        #region Endpoints
        public const string Authorization = "/OAuth/Authorize";
        public const string Token = "/OAuth/Token";
        public const string ClientApi = "client/";
        public const string ClientAuthApi = "clientauth/";
        public const string CustomerApi = "customer/";
        public const string EmployeeApi = "employee/";
        public const string SupplierApi = "supplier/";
        public const string ProjectApi = "project/";
        public const string ProjectTeamMemberApi = "projectTeamMember/";
        public const string ProjectActivityApi = "projectActivity/";
        public const string DepartmentApi = "department/";
        public const string CustomDimensionValueApi = "customDimensionValue/";
        public const string CustomDimensionDefinitionApi = "customDimensionDefinition/";
        public const string VatCodeApi = "vatcode/";
        public const string ImportApi = "import/";
        public const string OutgoingInvoiceApi = "outgoingInvoice/";
        public const string RecurringInvoiceApi = "recurringInvoice/";
        public const string InvoiceAttachmentApi = "invoiceAttachment/";
        public const string TrialBalanceReportApi = "reporting/trialbalance/";
        public const string AccountTransactionsReportApi = "reporting/accounttransactions/";
        public const string TimeTransactionsReportApi = "reporting/timetransactions/";
        public const string InvoiceJournalReportApi = "reporting/invoicejournal/";
        public const string CustomerLedgerReportApi = "reporting/customerledger/";
        public const string SupplierLedgerReportApi = "reporting/supplierledger/";
        public const string CustomerBalanceReportApi = "reporting/customerBalance/";
        public const string SupplierBalanceReportApi = "reporting/supplierBalance/";
        public const string BlobApi = "blob/";
        public const string ProductApi = "product/";
        public const string ProductGroupApi = "productGroup/";
        public const string ProductInventoryEntryApi = "productInventoryEntry/";
        public const string ContactGroupApi = "contactGroup/";
        public const string UsageReportApi = "reporting/usage/";
        public const string SalaryLineApi = "payroll/salaryLine/";
        public const string PayItemApi = "payroll/payItem/";
        public const string HourTypeApi = "timeTracking/hourType/";
        public const string TimeTrackingEntryApi = "timeTracking/timeTrackingEntry/";
        public const string ActivityApi = "timeTracking/activity/";
        public const string ClientBankAccountApi = "bank/clientBankAccount/";
        public const string BankTransferApi = "bank/bankTransfer/";
        public const string GeneralLedgerAccountApi = "generalLedgerAccount/";
        public const string SubledgerNumberSeriesApi = "subledgerNumberSeries/";
        public const string LocationApi = "location/";
        public const string BrandingThemeApi = "brandingTheme/";
        public const string DebtCollectionApi = "debtCollection/";
        public const string JournalEntryVoucherApi = "journalEntryVoucher/";
        public const string ExternallyDeliverableInvoiceApi = "externallyDeliverableInvoice/";
        public const string ContactPerson = "partyContactPerson/";
        public const string PartyBankAccount = "partyBankAccount/";
        public const string ManualJournalVoucher = "voucher/manualJournalVoucher/";
        public const string PayrollJournalVoucher = "voucher/payrollJournalVoucher/";
        public const string CashJournalVoucher = "voucher/cashJournalVoucher/";
        public const string BankJournalVoucher = "voucher/bankJournalVoucher/";
        public const string YearEndJournalVoucher = "voucher/yearEndJournalVoucher/";
        public const string ExpenseVoucher = "voucher/expenseVoucher/";
        public const string IncomingInvoiceVoucher = "voucher/incomingInvoiceVoucher/";
        public const string OutgoingInvoiceVoucher = "voucher/outgoingInvoiceVoucher/";
        public const string VoucherDocumentation = "voucher/voucherdocumentation/";
        public const string Factoring = "factoring/";
        public const string Financing = "financing/";
        public const string Budget = "budget/";
        public const string Quote = "quote/";
        public const string Quality = "quality/qualityassignment/";
        public const string ContactShareholder = "contactShareholder/";
        public const string ContactUltimateBeneficialOwner = "contactUltimateBeneficialOwner/";
        public const string QualityDocumentation = "quality/qualityDocumentation/";
        public const string PaymentTerms = "paymentTerms/";
        public const string DeliveryTerms = "deliveryTerms/";
        public const string ClientDocuments = "documents/clientDocuments/";
        public const string Currency = "currency/";
        #endregion
    }
}
