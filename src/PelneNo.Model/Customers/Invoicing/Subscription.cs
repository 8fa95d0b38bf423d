/*
 * Subscription levels for invoicing, separate from CustomerSubscriptionType and with fewer
 * members.
 */
namespace PelneNo.Model.Customers.Invoicing
{
    public enum Subscription
    {
        STANDARD,
        PROFESSIONAL,
        NONE
    }
}
