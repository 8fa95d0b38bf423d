/*
 * Invoice record returned by ExternallyDeliverableInvoiceService, keyed by a Guid; every setter is
 * internal, so callers outside this assembly only read it.
 */
using GoApi.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace GoApi.Invoices
{
    public class ExternallyDeliverableInvoice : Core.DataObject
    {
        [Key]
        public Guid Id { get; internal set; }        
        /// <summary>
        /// Nullable, so a record may come without a customer code.
        /// </summary>
        public long? CustomerCode { get; internal set; }
        public string CustomerEmail { get; internal set; }
        public ExternalInvoiceDeliveryType ExternalInvoiceDeliveryType { get; internal set; }
        public decimal TotalAmount { get; internal set; }
        public long InvoiceNo { get; internal set; }
        /// <summary>
        /// The invoice, delivery and due dates are nullable DateTime, while CreatedDate is a
        /// non-nullable DateTimeOffset that keeps its offset.
        /// </summary>
        public DateTime? InvoiceDeliveryDate { get; internal set; }
        public DateTime? InvoiceDate { get; internal set; }
        public DateTime? DueDate { get; internal set; }
        public DateTimeOffset CreatedDate { get; internal set; }
        public bool IsDelivered { get; internal set; }
    }
}
