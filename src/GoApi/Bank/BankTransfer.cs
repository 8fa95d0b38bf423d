/*
 * Carries one bank payment: the receiver, the accounts paid from and to, amount, currency, date,
 * and optional routing and booking details such as currency registry code, fee split, project and
 * department. Id and Status have internal setters, so callers fill in the rest and read these two
 * back. CurrencyRegistryCodes gives each registry code a fixed integer.
 */
using System;
using System.ComponentModel.DataAnnotations;
using GoApi.Common;
using GoApi.Core;

namespace GoApi.Bank
{
	public class BankTransfer : DataObject
    {
        [Key]
		public Guid? Id { get; internal set; }
        public string Description { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverCountryCode { get; set; }
        public string ReceiverVatNumber { get; set; }
        public string PayableBankAccount { get; set; } 
        /// <summary>
        /// Status can only be set inside the assembly, and its values come from BankTransferStatus.
        /// </summary>
        public BankTransferStatus Status { get; internal set; }
        public string CurrencyCode { get; set; }
        public DateTime ? PaymentDate { get; set; }
        public decimal ? Amount { get; set; }
        public long ? BalancingAccountNo { get; set; } 
        public AgricultureDepartment? BalancingAccountAgricultureDepartment { get; set; }
        public string ReceivableBankAccountCode { get; set; }      
        public string ReceivableBankAccountBicSwift { get; set; }
        public string ReceivableBankAccountCountryCode { get; set; }
        public string ReceivableBankAccountBankCode { get; set; }
        public string Cid { get; set; }
        public string PaymentMessage { get; set; }
        public CurrencyRegistryCodes ? CurrencyRegistryCode { get; set; }
        public string CurrencyRegistryText { get; set; }
        public bool ? IsExpress { get; set; }
        public InternationalPaymentFeeDistribution? InternationalPaymentFeeDistribution { get; set; }
        public bool ? IsOnHold { get; set; }
        public string ProjectCode { get; set; }
        public string DepartmentCode { get; set; }
        public string ExternalImportReference { get; set; }        
        public Guid? InvoiceId { get; set; }
        public long? SubLedgerEntryId { get; set; }
    }

    /// <summary>
    /// The values are not a sequence, for example PurchaseOfGoods is 14 and Salaries is 81. Each
    /// number must stay as written, because adding or reordering members must not renumber them.
    /// </summary>
    public enum CurrencyRegistryCodes
    {
        /// <summary>
        /// None is 0, the default value of the enum, so an unset field reads as None.
        /// </summary>
        None = 0,
        PurchaseOfGoods = 14,
        LeaseOfServices = 26,
        OtherPurchaseOrSaleOfServices = 29,
        Interests = 31,
        Dividends = 35,
        OtherReturnOnCapital = 38,
        PurchaseOrSaleOfProperty = 41,
        InvestmentInSharesAndMore = 43,
        InvestmentInOtherCapital = 45,
        PortfolioInvestmentInSharesAndMutualFundsShares = 51,
        PortfolioInvestmentInBondsAndNotes = 52,
        PortfolioInvestmentInDerivatives = 53,
        LifeInsurancePension = 71,
        OtherFinancialInvestments = 79,
        Salaries = 81,
        InheritanceGiftsAndMore = 82,   
    }
}
