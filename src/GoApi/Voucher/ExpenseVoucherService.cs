/*
 * Defines the expense voucher payload and binds the shared voucher operations to the
 * voucher/expenseVoucher/ path. Employee, due date and currency rate sit on the voucher rather
 * than on the lines, and ExpenseVoucherLine adds nothing to VoucherLineBase.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.Collections.Generic;
namespace GoApi.Voucher
{
    public class ExpenseVoucher : Voucher
    {
        public long EmployeeCode { get; set; }

        public DateTime? DueDate { get; set; }
        public string EmployeeBankAccountCode { get; set; }

        public string Description { get; set; }

        public double? CurrencyRate { get; set; }

        public IEnumerable<ExpenseVoucherLine> Lines { get; set; }

        public string CustomMatchingReference { get; set; }
    }

    public class ExpenseVoucherLine : VoucherLineBase
    {
    }

    public class ExpenseVoucherService(IAuthorization authorization, Settings.Host host)
        : BaseVoucherService<ExpenseVoucher>(authorization, host.GetEndPoint(Settings.EndPoints.ExpenseVoucher));
}
