/*
 * Customer subscription tiers; None is last, so the default value 0 is Standard.
 */
namespace PelneNo.Model.Customers
{
    public enum CustomerSubscriptionType
    {
        Standard,
        Professional,
        Enterprise,
        Custom,
        None
    }
}
