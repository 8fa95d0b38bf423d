/*
 * Project record exchanged with the project endpoint by ProjectService. Id, LastChanged,
 * CreatedFromImportJournalId and CreatedDate have internal setters, so only this library fills
 * them and callers set the rest. Most fields are nullable, so an unset value stays distinct from
 * zero or false; Status and the three billing flags further down are not, and they take their
 * type's default when unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Projects
{
    public class Project : Core.DataObject
    {
        [Key] public long? Id { get; internal set; }

        /// <summary>
        /// Related records are referenced by code: the customer, project manager and external codes
        /// are numbers, while the parent project, department and location codes are strings.
        /// </summary>
        public long? CustomerCode { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool? IsBillable { get; set; }
        public ProjectStatus Status { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public long? ProjectManagerCode { get; set; }
        public string ParentProjectCode { get; set; }
        public long? ExternalCode { get; set; }
        public string DepartmentCode { get; set; }
        public string LocationCode { get; set; }
        public bool? AllowAllActivities { get; set; }
        public bool? AllowAllEmployees { get; set; }
        public DateTimeOffset LastChanged { get; internal set; }
        public Guid? CreatedFromImportJournalId { get; internal set; }
        public string BrandingThemeCode { get; set; }
        public string ContractNo { get; set; }
        public bool? IsInternal { get; set; }
        public int? Progress { get; set; }
        public decimal? BudgetedHours { get; set; }
        public decimal? BudgetedHourlyRate { get; set; }
        public decimal? BudgetedExpenseHours { get; set; }
        public decimal? BudgetedRevenueHours { get; set; }
        public decimal? BudgetedOtherExpenses { get; set; }
        [Obsolete("This property is no longer in use, these values are now included in BudgetedTotalRevenue")]
        public decimal? BudgetedRevenueBillableExpenses { get; set; }
        public decimal? BudgetedTotalRevenue { get; set; }
        public decimal? BudgetedCostOfGoods { get; set; }
        public string PurchaseOrderNo { get; set; }
        public int? PaymentTerms { get; set; }
        /// <summary>
        /// These three flags are non-nullable and default to false; the factor and description
        /// fields after each markup flag go with that flag.
        /// </summary>
        public bool AttachExpenseVouchersWhenBilling { get; set; }
        public bool MarkupHourlyRateEnabled { get; set; }
        public decimal? HourlyRateFactorWithMarkup { get; set; }
        public string HourlyRateMarkupDescription { get; set; }
        public bool MarkupOtherExpensesEnabled { get; set; }
        public decimal? OtherExpensesFactorWithMarkup { get; set; }
        public string OtherExpensesMarkupDescription { get; set; }
        public string DeliveryTerms { get; set; }
        public ProjectBillingMethod? BillingMethod { get; set; }
        public HourlyRateSpecification? BillingHourlyRateSpecification { get; set; }
        public decimal? FixedPrice { get; set; }
        public decimal? BillableRate { get; set; }
        public long? ContactPersonId { get; set; }
        public DateTimeOffset CreatedDate { get; internal set; }
        public bool? DenyTimeTracking { get; set; }
    }
}
