/*
 * Summary row returned by OutgoingInvoiceListItemService.List and base class of
 * RecurringInvoiceListItem. It shares most field names with OutgoingInvoice but has no line
 * collection, and outside this assembly it is read-only apart from CurrencyExchangeRate and
 * ExternalImportReference, the only two properties with public setters.
 */
using GoApi.Client;
using GoApi.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace GoApi.Invoices
{
    public class OutgoingInvoiceListItem : Core.DataObject
    {
        [Key]
        public Guid? Id { get; internal set; }
        public InvoiceDeliveryType InvoiceDeliveryType { get; internal set; }
        public long? OrderNo { get;  internal set; }
        public long? ImportedOrderNo { get;  internal set; }
        public DateTime? OrderDate { get;  internal set; }
        public string CustomerEmail { get; internal set; }
        public string CurrencyCode { get; internal set; }
        public long? CustomerCode { get; internal set; }
        public long? OurReferenceEmployeeCode { get; internal set; }
        public string PurchaseOrderNo { get; internal set; }
        public string ProjectCode { get; internal set; }        
        public string Dim1Code { get; internal set; }
        public string Dim2Code { get; internal set; }
        public string Dim3Code { get; internal set; }
        public string LocationCode { get; internal set; }        
        /// <summary>
        /// TotalAmount and NetAmount are non-nullable decimals, while Balance further down is
        /// nullable.
        /// </summary>
        public decimal TotalAmount { get; internal set; }
        public decimal NetAmount { get; internal set; }
        public string DepartmentCode { get; internal set; }
        /// <summary>
        /// Uses the same OutgoingInvoiceStatus enum as OutgoingInvoice.
        /// </summary>
        public OutgoingInvoiceStatus Status { get; internal set; }
        public string DocumentNo { get; internal set; }
        public string Cid { get; internal set; }
        public int? PaymentTerms { get; internal set; }
        /// <summary>
        /// LastChanged and CreatedDate are DateTimeOffset, while VoucherDate, DueDate and
        /// ExpectedDueDate below are nullable DateTime.
        /// </summary>
        public DateTimeOffset LastChanged { get; internal set; }
        public DateTimeOffset CreatedDate { get; internal set; }
        public string BrandingThemeCode { get; internal set; }
        /// <summary>
        /// InvoiceDeliveryDate appears on this row but not on OutgoingInvoice.
        /// </summary>
        public DateTime? InvoiceDeliveryDate { get; internal set; }
        public string ContractNo { get; internal set; }
        public string CustomerReference { get; internal set; }
        public long? DeliveryAddressId { get; internal set; }
        public string DeliveryAddress1 { get; internal set; }
        public string DeliveryAddress2 { get; internal set; }
        public string DeliveryAddressZipCode { get; internal set; }
        public string DeliveryAddressCity { get; internal set; }
        public string DeliveryAddressCountryCode { get; internal set; }
        public string DeliveryTerm { get; internal set; }
        /// <summary>
        /// One of the two properties with a public setter on this type.
        /// </summary>
        public double? CurrencyExchangeRate { get; set; }
        public decimal? Balance { get; internal set; }
        public long? ContactGroupId { get; internal set; }
        public string ContactGroup { get; internal set; }        
        /// <summary>
        /// The other property with a public setter.
        /// </summary>
        public string ExternalImportReference { get; set; }
        public DateTime? VoucherDate { get; internal set; }
        public DateTime? DueDate { get; internal set; }
        public DateTime? ExpectedDueDate { get; internal set; }
        /// <summary>
        /// Both debt collection statuses are nullable enums, so a row may carry neither.
        /// </summary>
        public DebtCollectionStatus? InvoiceDebtCollectionStatus { get; internal set; }
        public DebtCollectionCaseStatus? DebtCollectionCaseStatus { get; internal set; }
        public string DebtCollectionCode { get; internal set; }
        public string RelatedDocumentNo { get; internal set; }
        public string CustomMatchingReference { get; internal set; }
        public bool IsInvoiceBeingProcessed { get; internal set; }
        public string LastErrorMessage { get; internal set; }
        public DateTimeOffset? SentDate { get; internal set; }
        public long? VoucherNo { get; internal set; }
        /// <summary>
        /// The setter is internal here but public on OutgoingInvoice.
        /// </summary>
        public long? InvoiceNo { get; internal set; }
    }
}
