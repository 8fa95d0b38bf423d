/*
 * Currencies an invoice can be billed in; USD is the default 0.
 */
namespace PelneNo.Model.Customers.Invoicing
{
    public enum BillingCurrency
    {
        USD,
        NOK
    }
}
