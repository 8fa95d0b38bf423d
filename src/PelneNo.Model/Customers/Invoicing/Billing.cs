/*
 * Billing periods; MONTHLY is value 0 and therefore the default.
 */
namespace PelneNo.Model.Customers.Invoicing
{
    public enum Billing
    {
        MONTHLY,
        YEARLY
    }
}
