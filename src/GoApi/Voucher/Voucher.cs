/*
 * Holds the header fields that every voucher type shares: date, dimensions, currency and import
 * references. Id, VoucherNo, CreatedDate, IsReversed and HasImportedDocumentation have internal
 * setters, so code outside this assembly can only read them.
 */
using GoApi.Core;
using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Voucher
{
    public abstract class Voucher : DataObject
    {
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// Nullable, and the same Guid that BaseVoucherService's Get, GetAsync, Reverse and
        /// ReverseAsync take.
        /// </summary>
        [Key]
        public Guid? Id { get; internal set; }

        public long VoucherNo { get; internal set; }

        public long? ImportedVoucherNo { get; set; }

        public string? ProjectCode { get; set; }

        public string? DepartmentCode { get; set; }

        public string? Dim1Code { get; set; }

        public string? Dim2Code { get; set; }

        public string? Dim3Code { get; set; }

        public string? LocationCode { get; set; }

        public string? CurrencyCode { get; set; }

        public DateTimeOffset? CreatedDate { get; internal set; }

        public bool IsReversed { get; internal set; }

        public string? ExternalImportReference { get; set; }

        public bool HasImportedDocumentation { get; internal set; }
        public string? SaftSourceId { get; set; }
        public string? SaftBatchId { get; set; }
    }
}
