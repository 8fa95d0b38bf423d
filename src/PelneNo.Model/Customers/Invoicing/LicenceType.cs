/*
 * Licence kinds used in invoicing; MOBILE is 0, the default value.
 */
namespace PelneNo.Model.Customers.Invoicing
{
    public enum LicenceType
    {
        MOBILE,
        REGULAR
    }
}
