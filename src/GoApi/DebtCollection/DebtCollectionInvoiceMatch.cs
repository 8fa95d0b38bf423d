/*
 * Describes one voucher entry matched against a debt collection invoice, with the customer, dates,
 * voucher number and type, amounts, and import and match links. Every property has an internal
 * setter, so these objects are read back from the API, for example through
 * DebtCollectionService.GetMatchedItems, and not built by callers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using GoApi.Common;
using GoApi.Core;

namespace GoApi.DebtCollection
{
    public class DebtCollectionInvoiceMatch : DataObject
    {
        [Key]
        public long Id { get; internal set; }
        public long CustomerCode { get; internal set; }
        public DateTime VoucherDate { get; internal set; }
        public DateTime PostingDate { get; internal set; }
        public long VoucherNo { get; internal set; }
        public VoucherType VoucherType { get; internal set; }
        public decimal Amount { get; internal set; }
        /// <summary>
        /// CurrencyAmount is the amount in the currency named by CurrencyCode and is kept separate
        /// from Amount.
        /// </summary>
        public decimal CurrencyAmount { get; internal set; }
        public string CurrencyCode { get; internal set; }
        public string CID { get; internal set; }
        public long? ImportedVoucherNo { get; internal set; }
        public Guid? CreatedFromImportId { get; internal set; }
        public Guid VoucherId { get; internal set; }
        public bool IsWriteOff { get; internal set; }
        public DateTimeOffset LastChanged { get; internal set; }
        public string ExternalImportReference { get; internal set; }
        public bool IsNoteMainEntry { get; internal set; }
        public long? MatchId { get; internal set; }
        public string PaidFromAccount { get; internal set; }
    }
}
