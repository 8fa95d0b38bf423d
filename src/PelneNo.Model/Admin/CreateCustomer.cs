/*
 * Bundles a new customer, its invoicing account info and a support user into one object.
 */
using PelneNo.Model.Users;

namespace PelneNo.Model.Admin
{
    public class CreateCustomer
    {
        public Customer Customer { get; set; }

        public Customers.Invoicing.CustomerAccountInfo Account { get; set; }

        public UserInfo SupportUser { get; set; }
    }
}
