/*
 * Invoice data with its lines and payments. The sum properties are computed over lines and
 * payments on each read rather than stored. Stored totals such as TaxInclusiveAmount are separate
 * fields and are not checked against those sums.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Customers.Invoicing
{
    public class InvoiceInfo
    {
        public int CustomerId { get; set; }
        public string InvoiceNumber { get; set; }
        public string OurReference { get; set; }
        public string YourReference { get; set; }
        public string FreeTxt { get; set; }
        public string CustomerName { get; set; }
        public string InvoiceDate { get; set; }

        public string PaymentDueDate { get; set; }

        public int StatusCode { get; set; }

        public double TaxExclusiveAmount { get; set; }
        public double TaxInclusiveAmount { get; set; }
        public double VatTotalAmount { get; set; }
        public double VatTotalAmountCurrency { get; set; }

        public int CurrencyCodeID { get; set; }
        public string Currency { get; set; }

        public string EmailAddress { get; set; }
        /// <summary>
        /// Sums each line's SumTotalExVatCurrency, the currency amount, not SumTotalExVat. With no
        /// lines it is 0; if Items is set to null, reading this throws.
        /// </summary>
        public double SumExTax
        {
            get
            {
                return Items.Sum(i => i.SumTotalExVatCurrency);
            }
        }

        /// <summary>
        /// Same approach with SumTotalIncVatCurrency: two lines of 100 and 25 give 125.
        /// </summary>
        public double SumIncTax
        {
            get
            {
                return Items.Sum(i => i.SumTotalIncVatCurrency);
            }
        }
        /// <summary>
        /// Both lists start empty, so the sum properties return 0 on a new invoice.
        /// </summary>
        public List<InvoiceItemInfo> Items { get; set; } = new List<InvoiceItemInfo>();

        public List<InvoicePaymentInfo> Payments { get; set; } = new List<InvoicePaymentInfo>();

        /// <summary>
        /// Adds up Amount, not AmountCurrency, over all payments; it is 0 when there are none.
        /// </summary>
        public double SumPaymentExTax
        {
            get
            {
                return Payments.Sum(i => i.Amount);
            }
         }
        public int CustomerNumber { get; set; }
        /// <summary>
        /// Reports the stored TaxInclusiveAmount field, not SumIncTax.
        /// </summary>
        public override string ToString()
        {
            return $"CustomerID: {CustomerId}, CustomerName: {CustomerName}, TaxInclusiveAmount: {TaxInclusiveAmount}, Items count: {Items.Count}";
        }
    }

    public class InvoicePaymentInfo
    {
        public double Amount { get; set; }
        public double AmountCurrency { get; set; }
    }

    /// <summary>
    /// One invoice line. Its SumTotal fields are per-line values that feed the invoice sums.
    /// </summary>
    public class InvoiceItemInfo
    {
        public int Id { get; set; }
        public string ItemText { get; set; }
        public int ProductId { get; set; }
        public int AccountId { get; set; }
        public string Unit { get; set; }
        public double NumberOfItems { get; set; }
        public int VatTypeId { get; set; }
        public double DiscountPercent { get; set; }
        public double PriceIncVat { get; set; }
        public double PriceExVatCurrency { get; set; }
        public double PriceIncVatCurrency { get; set; }
        public double SumVat { get; set; }
        public double SumTotalExVat { get; set; }
        public double SumTotalIncVat { get; set; }
        public double SumTotalExVatCurrency { get; set; }
        public double SumTotalIncVatCurrency { get; set; }
        public string ProductNumber { get; set; }
    }
}
