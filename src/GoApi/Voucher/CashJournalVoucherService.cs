/*
 * Defines the cash journal voucher payload and binds the shared voucher operations to the
 * voucher/cashJournalVoucher/ path of the given host. Each line carries its own date and optional
 * currency rate.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Generic;

namespace GoApi.Voucher
{
    public class CashJournalVoucher : Voucher
    {
        public string Description { get; set; }

        public IEnumerable<CashJournalVoucherLine> Lines { get; set; }
    }

    public class CashJournalVoucherLine : ManualVoucherLineBase
    {
        public DateTime Date { get; set; }

        public double? CurrencyRate { get; set; }
    }

    public class CashJournalVoucherService(IAuthorization authorization, Settings.Host host)
        : BaseVoucherService<CashJournalVoucher>(authorization, host.GetEndPoint(Settings.EndPoints.CashJournalVoucher));
}
