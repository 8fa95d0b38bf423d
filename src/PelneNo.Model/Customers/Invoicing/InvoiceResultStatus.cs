/*
 * Outcome of an invoicing attempt; Valid is 0 and therefore the default.
 */
namespace PelneNo.Model.Customers.Invoicing
{
    public enum InvoiceResultStatus
    {
        Valid,
        Skipped,
        Failed
    }
}
