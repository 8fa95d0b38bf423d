/*
 * Defines the payroll journal voucher payload and binds the shared voucher operations to
 * voucher/payrollJournalVoucher/. Its lines have the same shape as manual journal lines: a date
 * and an optional currency rate over ManualVoucherLineBase.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Generic;

namespace GoApi.Voucher
{
    public class PayrollJournalVoucher : Voucher
    {
        public string? Description { get; set; }

        public IEnumerable<PayrollJournalVoucherLine> Lines { get; set; }
    }

    public class PayrollJournalVoucherLine : ManualVoucherLineBase
    {
        public DateTime Date { get; set; }

        public double? CurrencyRate { get; set; }
    }

    public class PayrollJournalVoucherService(IAuthorization authorization, Settings.Host host)
        : BaseVoucherService<PayrollJournalVoucher>(authorization, host.GetEndPoint(Settings.EndPoints.PayrollJournalVoucher));
}
