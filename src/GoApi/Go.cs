/*
 * Builds the single entry object of the API, pairing one IAuthorization with one Host and exposing
 * each service as a property backed by a Lazy factory. Every constructor path ends in Initialize,
 * which stores the authorization and registers the factories, so the Lazy fields are set before
 * any property can be read. A service is built only on the first read of its property, and later
 * reads return that same instance. All services share the authorization field and the host given
 * to Initialize, except ClientAuthService, which is built from the host alone.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using GoApi.Client;
using GoApi.Common;
using GoApi.Core;
using GoApi.Core.Global;
using static GoApi.Core.Global.Settings;
using GoApi.Dimension;
using GoApi.Import;
using GoApi.Payroll;
using GoApi.Party;
using GoApi.Projects;
using GoApi.Reporting;
using GoApi.Products;
using GoApi.Quotes;
using GoApi.Invoices;
using GoApi.Bank;
using GoApi.Budget;
using GoApi.DebtCollection;
using GoApi.Documents;
using GoApi.Factoring;
using GoApi.Financing;
using GoApi.JournalEntry;
using GoApi.AccountingSettings;
using GoApi.TimeTracking;
using GoApi.Voucher;
using GoApi.Currency;

namespace GoApi
{
    /// <summary>
    /// Main class of the API. Returns service classes for managing Clients, entities, invoices, expenses and whatnot.
    /// </summary>
    public class Go
    {
        /// <summary>
        /// Shared by every service factory. The lambdas read this field when a service is first
        /// built, not when Initialize runs. It is null when the parameterless constructor was used.
        /// </summary>
        private IAuthorization authorization;

        /// <summary>
        /// Awaits the asynchronous authorization setup before anything else, so a failure there
        /// throws before any Go object exists. The optional headers go only to that authorization
        /// step.
        /// </summary>
        public static async Task<Go> CreateAsync(AuthorizationSettings authorizationSettings, IReadOnlyDictionary<string, string> httpHeaders = null)
        {
            var authorization = await Core.Authorization.CreateAsync(authorizationSettings, httpHeaders);
            // With no EndPointHost in the settings, this falls back to a Host made from the global
            // Settings.Mode and a fixed URL.
            var endpoint = authorizationSettings.EndPointHost ?? new Host(Settings.Mode, "http://api.dev.example");

            // Reached only after authorization has succeeded; the two-argument constructor then
            // runs Initialize with these values.
            return new Go(authorization, endpoint);
        }
        
        /// <summary>
        /// Takes an authorization already built by the caller and the host every service will talk
        /// to; neither is checked for null here.
        /// </summary>
        public Go(IAuthorization authorization, Host host)
        {
            // Initialize is the only place the Lazy fields are assigned, so each constructor must
            // reach it.
            Initialize(authorization, host);
        }

        /// <summary>
        /// Builds the authorization with its constructor instead of awaiting CreateAsync, and
        /// offers no way to pass extra HTTP headers.
        /// </summary>
        [Obsolete("Please use Go.CreateAsync or Go(IAuthorization authorization, EndpointMode mode) instead")]
        public Go(AuthorizationSettings authorizationSettings)
        {
            var authorization = new Core.Authorization(authorizationSettings);
            // Uses the same host fallback as CreateAsync, so both paths pick the same default when
            // the settings name no host.
            var endpoint = authorizationSettings.EndPointHost ?? new Host(Settings.Mode, "http://api.dev.example");
            Initialize(authorization, endpoint);
        }
        
        /// <summary>
        /// Passes Settings.Mode straight in as the host, which compiles only because it is a Host
        /// or converts to one; the chain ends in the two-argument constructor and so in Initialize.
        /// </summary>
        [Obsolete("Please use Go.CreateAsync or Go(IAuthorization authorization, EndpointMode mode) instead")]
        public Go(IAuthorization authorization) : this(authorization, Settings.Mode) {}



        /// <summary>
        /// Chains with a null authorization, so every service except ClientAuth is later created
        /// with null in place of an authorization.
        /// </summary>
        [Obsolete("Please use Go.CreateAsync or Go(IAuthorization authorization, EndpointMode mode) instead")]
        public Go() : this(null, Settings.Mode) {}


        /// <summary>
        /// Runs once per instance, from a constructor, and calls no service; it only wraps each
        /// constructor call in a Lazy. A Lazy created with just a factory is thread-safe in its
        /// default mode: concurrent first reads of a property build the service once, and if the
        /// factory throws, that exception is cached and rethrown on later reads.
        /// </summary>
        private void Initialize(IAuthorization authorization, Host host)
        {
            // Set before the factories are made, though they read it only on first property
            // access.
            this.authorization = authorization;

            // Each lambda captures the host parameter, so all services share the same Host object.
            clientService = new Lazy<ClientService>(() => new ClientService(this.authorization, host));
            // Built from the host only, so it behaves the same whether or not an authorization was
            // supplied.
            clientAuthService = new Lazy<ClientAuthService>(() => new ClientAuthService(host));
            customerService = new Lazy<CustomerService>(() => new CustomerService(this.authorization, host));
            supplierService = new Lazy<SupplierService>(() => new SupplierService(this.authorization, host));
            employeeService = new Lazy<EmployeeService>(() => new EmployeeService(this.authorization, host));
            importService = new Lazy<ImportService>(() => new ImportService(this.authorization, host));
            projectService = new Lazy<ProjectService>(() => new ProjectService(this.authorization, host));
            departmentService = new Lazy<DepartmentService>(() => new DepartmentService(this.authorization, host));
            vatCodeService = new Lazy<VatCodeService>(() => new VatCodeService(this.authorization, host));
            blobService = new Lazy<BlobService>(() => new BlobService(this.authorization, host));
            reportingServices = new Lazy<ReportingServices>(() => new ReportingServices(this.authorization, host));
            payrollServices = new Lazy<PayrollServices>(() => new PayrollServices(this.authorization, host));
            timeTrackingServices = new Lazy<TimeTrackingServices>(() => new TimeTrackingServices(this.authorization, host));
            productService = new Lazy<ProductService>(() => new ProductService(this.authorization, host));
            productGroupService = new Lazy<ProductGroupService>(() => new ProductGroupService(this.authorization, host));
            contactGroupService = new Lazy<ContactGroupService>(() => new ContactGroupService(this.authorization, host));

            outgoingInvoiceService = new Lazy<OutgoingInvoiceService>(() => new OutgoingInvoiceService(this.authorization, host));

            clientBankAccountService = new Lazy<ClientBankAccountService>(() => new ClientBankAccountService(this.authorization, host));
            bankTransferService = new Lazy<BankTransferService>(() => new BankTransferService(this.authorization, host));
            generalLedgerAccountService = new Lazy<GeneralLedgerAccountService>(() => new GeneralLedgerAccountService(this.authorization, host));
            subledgerNumberSeriesService = new Lazy<SubledgerNumberSeriesService>(() => new SubledgerNumberSeriesService(this.authorization, host));
            locationService = new Lazy<LocationService>(() => new LocationService(this.authorization, host));

            recurringInvoiceService = new Lazy<RecurringInvoiceService>(() => new RecurringInvoiceService(this.authorization, host));
            brandingThemeService = new Lazy<BrandingThemeService>(() => new BrandingThemeService(this.authorization, host));
            debtCollectionService = new Lazy<DebtCollectionService>(() => new DebtCollectionService(this.authorization, host));
            journalEntryVoucherService = new Lazy<JournalEntryVoucherService>(() => new JournalEntryVoucherService(this.authorization, host));
            
            externallyDeliverableInvoiceService = new Lazy<ExternallyDeliverableInvoiceService>(() => new ExternallyDeliverableInvoiceService(this.authorization, host));
            invoiceAttachmentService = new Lazy<InvoiceAttachmentService>(() => new InvoiceAttachmentService(this.authorization, host));
            globalPartyBankAccountService = new Lazy<GlobalPartyBankAccountService>(() => new GlobalPartyBankAccountService(this.authorization, host));
            globalPartyContactPersonService = new Lazy<GlobalPartyContactPersonService>(() => new GlobalPartyContactPersonService(this.authorization, host));
            voucherService = new Lazy<VoucherService>(() => new VoucherService(this.authorization, host));
            voucherDocumentationService = new Lazy<VoucherDocumentationService>(() => new VoucherDocumentationService(this.authorization, host));
            factoringService = new Lazy<FactoringService>(() => new FactoringService(this.authorization, host));
            financingService = new Lazy<FinancingService>(() => new FinancingService(this.authorization, host));
            budgetService = new Lazy<BudgetService>(() => new BudgetService(this.authorization, host));
            quoteService = new Lazy<QuoteService>(() => new QuoteService(this.authorization, host));
            // Quality types are named through their namespace prefix, as no using directive in the
            // file imports it.
            qualityAssignmentService = new Lazy<Quality.QualityAssignmentService>(() => new Quality.QualityAssignmentService(this.authorization, host));
            contactShareholderService = new Lazy<ContactShareholderService>(() => new ContactShareholderService(this.authorization, host));
            contactUltimateBeneficialOwnerService = new Lazy<ContactUltimateBeneficialOwnerService>(() => new ContactUltimateBeneficialOwnerService(this.authorization, host));
            qualityDocumentationService = new Lazy<Quality.QualityDocumentationService>(() => new Quality.QualityDocumentationService(this.authorization, host));
            paymentTermsService = new Lazy<PaymentTermsService>(() => new PaymentTermsService(this.authorization, host));
            deliveryTermsService = new Lazy<DeliveryTermsService>(() => new DeliveryTermsService(this.authorization, host));
            clientDocumentService = new Lazy<ClientDocumentService>(() => new ClientDocumentService(this.authorization, host));
            currencyService = new Lazy<CurrencyService>(() => new CurrencyService(this.authorization, host));
            productInventoryEntryService = new Lazy<ProductInventoryEntryService>(() => new ProductInventoryEntryService(this.authorization, host));
            customDimensionDefinitionService = new Lazy<CustomDimensionDefinitionService>(() => new CustomDimensionDefinitionService(this.authorization, host));
            // This is the last factory registered. A new service needs both a factory line here
            // and a property with a Lazy field below; without the factory line, its property
            // throws NullReferenceException on first read.
            customDimensionValueService = new Lazy<CustomDimensionValueService>(() => new CustomDimensionValueService(this.authorization, host));
        }

        #region properties
        /// <summary>
        /// Reading Client runs the factory on first use and returns the cached ClientService
        /// afterwards. Every property below follows this pattern, and the private fields behind
        /// them are assigned only in Initialize.
        /// </summary>
        public ClientService Client => clientService.Value;
        private Lazy<ClientService> clientService;

        /// <summary>
        /// Usable even on an instance made with the parameterless constructor, since this service
        /// never receives the authorization.
        /// </summary>
        public ClientAuthService ClientAuth => clientAuthService.Value;
        private Lazy<ClientAuthService> clientAuthService;

        public CustomerService Customer => customerService.Value;
        private Lazy<CustomerService> customerService;

        public SupplierService Supplier => supplierService.Value;
        private Lazy<SupplierService> supplierService;

        public EmployeeService Employee => employeeService.Value;
        private Lazy<EmployeeService> employeeService;

        public ImportService Import => importService.Value;
        private Lazy<ImportService> importService;

        public ProjectService Project => projectService.Value;
        private Lazy<ProjectService> projectService;

        public DepartmentService Department => departmentService.Value;
        private Lazy<DepartmentService> departmentService;

        public VatCodeService VatCode => vatCodeService.Value;
        private Lazy<VatCodeService> vatCodeService;

        public BlobService Blob => blobService.Value;
        private Lazy<BlobService> blobService;

        /// <summary>
        /// Property names do not always match type names: Reporting returns ReportingServices, and
        /// Payroll and TimeTracking likewise return plural-named types.
        /// </summary>
        public ReportingServices Reporting => reportingServices.Value;
        private Lazy<ReportingServices> reportingServices;

        public ProductService Product => productService.Value;
        private Lazy<ProductService> productService;

        public ProductGroupService ProductGroup => productGroupService.Value;
        private Lazy<ProductGroupService> productGroupService;
        
        public ContactGroupService ContactGroup => contactGroupService.Value;
        private Lazy<ContactGroupService> contactGroupService;

        public PayrollServices Payroll => payrollServices.Value;
        private Lazy<PayrollServices> payrollServices;

        public OutgoingInvoiceService OutgoingInvoice => outgoingInvoiceService.Value;
        private Lazy<OutgoingInvoiceService> outgoingInvoiceService;
        
        public ClientBankAccountService ClientBankAccount => clientBankAccountService.Value;
        private Lazy<ClientBankAccountService> clientBankAccountService;
        
        public BankTransferService BankTransfer => bankTransferService.Value;
        private Lazy<BankTransferService> bankTransferService;
        
        public GeneralLedgerAccountService GeneralLedgerAccount => generalLedgerAccountService.Value;
        private Lazy<GeneralLedgerAccountService> generalLedgerAccountService;

        public SubledgerNumberSeriesService SubledgerNumberSeries => subledgerNumberSeriesService.Value;
        private Lazy<SubledgerNumberSeriesService> subledgerNumberSeriesService;
        
        public TimeTrackingServices TimeTracking => timeTrackingServices.Value;
        private Lazy<TimeTrackingServices> timeTrackingServices;
        /// <summary>
        /// Location follows TimeTracking with no blank line but is an independent Lazy, unrelated
        /// to the time tracking service.
        /// </summary>
        public LocationService Location => locationService.Value;
        private Lazy<LocationService> locationService;

        public RecurringInvoiceService RecurringInvoice => recurringInvoiceService.Value;
        private Lazy<RecurringInvoiceService> recurringInvoiceService;

        public BrandingThemeService BrandingTheme => brandingThemeService.Value;
        private Lazy<BrandingThemeService> brandingThemeService;

        public DebtCollectionService DebtCollection => debtCollectionService.Value;
        private Lazy<DebtCollectionService> debtCollectionService;

        public JournalEntryVoucherService JournalEntryVoucher => journalEntryVoucherService.Value;
        private Lazy<JournalEntryVoucherService> journalEntryVoucherService;

        public ExternallyDeliverableInvoiceService ExternallyDeliverableInvoice => externallyDeliverableInvoiceService.Value;
        private Lazy<ExternallyDeliverableInvoiceService> externallyDeliverableInvoiceService;

        public InvoiceAttachmentService InvoiceAttachment => invoiceAttachmentService.Value;
        private Lazy<InvoiceAttachmentService> invoiceAttachmentService;
        
        /// <summary>
        /// Exposed as PartyContactPerson although the type and field carry a GlobalParty prefix;
        /// the same holds for PartyBankAccount below.
        /// </summary>
        public GlobalPartyContactPersonService PartyContactPerson => globalPartyContactPersonService.Value;
        private Lazy<GlobalPartyContactPersonService> globalPartyContactPersonService;

        public GlobalPartyBankAccountService PartyBankAccount => globalPartyBankAccountService.Value;
        private Lazy<GlobalPartyBankAccountService> globalPartyBankAccountService;
        
        public VoucherService Voucher => voucherService.Value;
        private Lazy<VoucherService> voucherService;

        public VoucherDocumentationService VoucherDocumentation => voucherDocumentationService.Value;
        private Lazy<VoucherDocumentationService> voucherDocumentationService;

        public FactoringService Factoring => factoringService.Value;
        private Lazy<FactoringService> factoringService;
        
        public FinancingService Financing => financingService.Value;
        private Lazy<FinancingService> financingService;
        
        public BudgetService Budget => budgetService.Value;
        private Lazy<BudgetService> budgetService;

        public QuoteService Quote => quoteService.Value;
        private Lazy<QuoteService> quoteService;

        /// <summary>
        /// Qualified with Quality to match its factory in Initialize, as is QualityDocumentation
        /// further down.
        /// </summary>
        public Quality.QualityAssignmentService QualityAssignment => qualityAssignmentService.Value;
        private Lazy<Quality.QualityAssignmentService> qualityAssignmentService;

        /// <summary>
        /// Shareholder and UltimateBeneficialOwner drop the Contact prefix of their types.
        /// </summary>
        public ContactShareholderService Shareholder => contactShareholderService.Value;
        private Lazy<ContactShareholderService> contactShareholderService;

        public ContactUltimateBeneficialOwnerService UltimateBeneficialOwner => contactUltimateBeneficialOwnerService.Value;
        private Lazy<ContactUltimateBeneficialOwnerService> contactUltimateBeneficialOwnerService;

        public Quality.QualityDocumentationService QualityDocumentation => qualityDocumentationService.Value;
        private Lazy<Quality.QualityDocumentationService> qualityDocumentationService;

        public PaymentTermsService PaymentTerms => paymentTermsService.Value;
        private Lazy<PaymentTermsService> paymentTermsService;

        public DeliveryTermsService DeliveryTerms => deliveryTermsService.Value;
        private Lazy<DeliveryTermsService> deliveryTermsService;

        /// <summary>
        /// ClientDocuments and the two CustomDimension properties use plural names over singular
        /// service types.
        /// </summary>
        public ClientDocumentService ClientDocuments => clientDocumentService.Value;
        private Lazy<ClientDocumentService> clientDocumentService;

        public CurrencyService Currency => currencyService.Value;
        private Lazy<CurrencyService> currencyService;

        public ProductInventoryEntryService ProductInventoryEntry => productInventoryEntryService.Value;
        private Lazy<ProductInventoryEntryService> productInventoryEntryService;
        
        public CustomDimensionDefinitionService CustomDimensionDefinitions => customDimensionDefinitionService.Value;
        private Lazy<CustomDimensionDefinitionService> customDimensionDefinitionService;

        /// <summary>
        /// This is the last service property. Like the rest, it builds its service on first read,
        /// using the authorization and host fixed by Initialize.
        /// </summary>
        public CustomDimensionValueService CustomDimensionValues => customDimensionValueService.Value;
        private Lazy<CustomDimensionValueService> customDimensionValueService;


        #endregion properties
    }
}            
