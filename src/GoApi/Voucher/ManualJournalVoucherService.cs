/*
 * Defines the manual journal voucher payload and binds the shared voucher operations to
 * voucher/manualJournalVoucher/. Like cash and payroll lines, its lines add a date and optional
 * currency rate to ManualVoucherLineBase.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Generic;

namespace GoApi.Voucher
{
    public class ManualJournalVoucher : Voucher
    {
        public string? Description { get; set; }

        public IEnumerable<ManualJournalVoucherLine> Lines { get; set; }
    }

    public class ManualJournalVoucherLine : ManualVoucherLineBase
    {
        public DateTime Date { get; set; }

        public double? CurrencyRate { get; set; }
    }

    public class ManualJournalVoucherService(IAuthorization authorization, Settings.Host host)
        : BaseVoucherService<ManualJournalVoucher>(authorization, host.GetEndPoint(Settings.EndPoints.ManualJournalVoucher));
}
