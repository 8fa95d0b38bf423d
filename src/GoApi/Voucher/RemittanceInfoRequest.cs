/*
 * Request body for IncomingInvoiceVoucherService.UpdateRemittanceInfo, keyed by the invoice id.
 * Nullable flags and payment date can stay unset, while Amount always carries a value, 0 by
 * default.
 */
using GoApi.Core;
using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Voucher
{
    public class RemittanceInfoRequest : DataObject
    {
        [Key]
        public Guid InvoiceId { get; set; }
        public bool? UseRemittance { get; set; }
        public string SupplierBankAccountCode { get; set; }
        public string ClientBankAccountCode { get; set; }
        public DateTime? PaymentDate { get; set; }
        public decimal Amount { get; set; }
        public string Cid { get; set; }
        public bool? OnHold { get; set; }
        public string HistoryDescription { get; set; }
    }
}
