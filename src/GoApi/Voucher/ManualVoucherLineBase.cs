/*
 * Adds a per-line currency code, CID and matching reference to VoucherLineBase for the bank, cash,
 * manual and payroll journal lines.
 */
using GoApi.Core;
using System;

namespace GoApi.Voucher
{
    public abstract class ManualVoucherLineBase : VoucherLineBase
    {
        public String CurrencyCode { get; set; }

        public String CID { get; set; }

        public String? CustomMatchingReference { get; set; }
    }
}
