/*
 * Defines the incoming invoice voucher payload and its lines, plus a service bound to
 * voucher/incomingInvoiceVoucher/ that adds remittance updates on top of the shared voucher
 * operations. Lines can carry their own accrual and matching reference.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Generic;

namespace GoApi.Voucher
{
    public class IncomingInvoiceVoucher : Voucher
    {
        public long SupplierCode { get; set; }

        public string? SupplierBankAccountCode { get; set; }

        public DateTime? DueDate { get; set; }

        public double? CurrencyRate { get; set; }

        public string? Cid { get; set; }

        public string? InvoiceNo { get; set; }

        public IEnumerable<IncomingInvoiceVoucherLine>? Lines { get; set; }

        public string? CustomMatchingReference { get; set; }
        public string? ContractNo { get; set; }
        public string? PurchaseOrderNo { get; set; }
    }

    public class IncomingInvoiceVoucherLine : VoucherLineBase
    {
        public Invoices.Accrual? Accrual { get; set; }

        public string? CustomMatchingReference { get; set; }
    }

    public class IncomingInvoiceVoucherService(IAuthorization authorization, Settings.Host host)
        : BaseVoucherService<IncomingInvoiceVoucher>(authorization, host.GetEndPoint(Settings.EndPoints.IncomingInvoiceVoucher))
    {
        /// <summary>
        /// Posts the request to the UpdateRemittanceInfo sub path. That path comes from nameof, so
        /// renaming the method changes the URL. Only the Success flag of the returned ApiResult
        /// reaches the caller.
        /// </summary>
        public virtual bool UpdateRemittanceInfo(RemittanceInfoRequest entity) =>
            Post<ApiResult>($"{nameof(UpdateRemittanceInfo)}", entity).Success;
    }
}
