/*
 * Defines the bank journal voucher payload and its lines, and binds the shared voucher operations
 * to the voucher/bankJournalVoucher/ path of the given host. Unlike cash and manual journal lines,
 * each bank line also carries an invoice number.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Generic;

namespace GoApi.Voucher
{
    public class BankJournalVoucher : Voucher
    {
        public string Description { get; set; }

        public bool AutoAdjustCurrencyExchangeDifference { get; set; }

        public IEnumerable<BankJournalVoucherLine> Lines { get; set; }
    }

    public class BankJournalVoucherLine : ManualVoucherLineBase
    {
        public DateTime Date { get; set; }

        public string InvoiceNo { get; set; }

        public double? CurrencyRate { get; set; }
    }

    public class BankJournalVoucherService(IAuthorization authorization, Settings.Host host)
        : BaseVoucherService<BankJournalVoucher>(authorization, host.GetEndPoint(Settings.EndPoints.BankJournalVoucher));
}
