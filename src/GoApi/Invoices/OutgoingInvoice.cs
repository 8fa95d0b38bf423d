/*
 * Full outgoing invoice as saved and fetched by OutgoingInvoiceDetailsService, and base class of
 * RecurringInvoice. Properties with public setters are what callers fill in; those with internal
 * setters, such as Id, the amounts, document numbers, delivery address text and the voucher and
 * due dates, can only be assigned inside this assembly, so outside code reads them.
 */
using GoApi.Client;
using GoApi.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace GoApi.Invoices
{
    public class OutgoingInvoice : Core.DataObject
    {
        /// <summary>
        /// Starts with an empty line list so callers can add lines at once; the private setter
        /// means outside code adds to this list rather than replacing it.
        /// </summary>
        public OutgoingInvoice()
        {
            OutgoingInvoiceLines = new List<OutgoingInvoiceLine>();
        }

        [Key]
        public Guid? Id { get; internal set; }
        public InvoiceDeliveryType InvoiceDeliveryType { get; internal set; }
        public long? OrderNo { get;  internal set; }
        /// <summary>
        /// ImportedOrderNo and OrderDate are settable here but have internal setters on
        /// OutgoingInvoiceListItem.
        /// </summary>
        public long? ImportedOrderNo { get; set; }
        public DateTime? OrderDate { get; set; }
        public string CustomerEmail { get; internal set; }
        public string CurrencyCode { get; set; }
        public long? CustomerCode { get; set; }
        public long? OurReferenceEmployeeCode { get; set; }
        public string PurchaseOrderNo { get; set; }
        public string ProjectCode { get; set; }
        /// <summary>
        /// TotalAmount and NetAmount are non-nullable decimals with internal setters, so callers of
        /// this library can't set them.
        /// </summary>
        public decimal TotalAmount { get; internal set; }
        public decimal NetAmount { get; internal set; }        
        public string DepartmentCode { get; set; }
        public string Dim1Code { get; set; }
        public string Dim2Code { get; set; }
        public string Dim3Code { get; set; }
        public string LocationCode { get; set; }
        public OutgoingInvoiceStatus Status { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public string ContractNo { get; set; }
        /// <summary>
        /// DeliveryAddressId is settable, while the address lines, zip code, city and country code
        /// below it have internal setters.
        /// </summary>
        public long? DeliveryAddressId { get; set; }
        public string DeliveryAddress1 { get; internal set;}
        public string DeliveryAddress2 { get; internal set;}
        public string DeliveryAddressZipCode { get; internal set; }
        public string DeliveryAddressCity { get; internal set;}
        public string DeliveryAddressCountryCode { get; internal set;}
        public string BrandingThemeCode { get;  set; }
        public int? PaymentTerms { get; set; }
        public long? CustomerReferenceContactPersonId { get; set; }
        public string CustomerReference { get; set; }

        public List<OutgoingInvoiceLine> OutgoingInvoiceLines { get; private set; }
        public string DocumentNo { get; internal set; }
        public string Cid { get; internal set; }
        public DateTimeOffset LastChanged { get; internal set; }
        public DateTimeOffset CreatedDate { get; internal set; }
        public string DeliveryTerm { get; set; }
        /// <summary>
        /// A double, unlike the decimal amount fields.
        /// </summary>
        public double? CurrencyExchangeRate { get; set; }
        public decimal? Balance { get; internal set; }
        public long? ContactGroupId { get; set; }
        public string ContactGroup { get; internal set; }                
        public string ExternalImportReference { get; set; }
        public DateTime? VoucherDate { get; internal set; }
        public DateTime? DueDate { get; internal set; }
        public DateTime? ExpectedDueDate { get; internal set; }
        public DebtCollectionStatus? InvoiceDebtCollectionStatus { get; internal set; }
        public DebtCollectionCaseStatus? DebtCollectionCaseStatus { get; internal set; }
        public string DebtCollectionCode { get; internal set; }
        public string RelatedDocumentNo { get; set; }
        public string CustomMatchingReference { get; set; }
        public bool IsInvoiceBeingProcessed { get; internal set; }
        public string LastErrorMessage { get; internal set; }
        public DateTimeOffset? SentDate { get; internal set; }
        public long? VoucherNo { get; internal set; }
        /// <summary>
        /// Settable here, unlike on OutgoingInvoiceListItem, where the setter is internal.
        /// </summary>
        public long? InvoiceNo { get; set; }
    }
}
