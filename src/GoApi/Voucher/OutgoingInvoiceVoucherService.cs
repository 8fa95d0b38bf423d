/*
 * Defines the outgoing invoice voucher payload and its priced lines, and binds the shared voucher
 * operations to voucher/outgoingInvoiceVoucher/ with no extra operations. Customer, references,
 * due date and currency rate sit on the voucher. Unit, cost price, discount and accrual sit on
 * each line.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Generic;

namespace GoApi.Voucher
{
    public class OutgoingInvoiceVoucher : Voucher
    {
        public long CustomerCode { get; set; }

        public string? PurchaseOrderNo { get; set; }
        
        public string? ContractNo { get; set; }

        public string? DeliveryTerm { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public string? CustomerReference { get; set; }

        public long? OurReferenceEmployeeCode { get; set; }

        public DateTime? DueDate { get; set; }

        public double? CurrencyRate { get; set; }

        public string? Cid { get; set; }

        /// <summary>
        /// A long here, unlike the string InvoiceNo on incoming invoices, so an unset value is 0
        /// rather than null.
        /// </summary>
        public long InvoiceNo { get; set; }

        public IEnumerable<OutgoingInvoiceVoucherLine>? Lines { get; set; }

        public string? CustomMatchingReference { get; set; }

        /// <summary>
        /// Has an internal setter, so code outside this assembly can read it but not set it.
        /// </summary>
        public bool HasVoucherDocumentation { get; internal set; }
        public long? ImportedOrderNo { get; set; }
    }

    public class OutgoingInvoiceVoucherLine : VoucherLineBase
    {
        public string? Unit { get; set; }

        public decimal? UnitCostPrice { get; set; }

        public decimal? DiscountPercent { get; set; }

        public Invoices.Accrual? Accrual { get; set; }
    }

    public class OutgoingInvoiceVoucherService(IAuthorization authorization, Settings.Host host)
        : BaseVoucherService<OutgoingInvoiceVoucher>(authorization, host.GetEndPoint(Settings.EndPoints.OutgoingInvoiceVoucher));
}
