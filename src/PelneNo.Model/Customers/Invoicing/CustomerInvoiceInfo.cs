/*
 * Bundles a Customer with its account info and an external id for invoicing.
 */
namespace PelneNo.Model.Customers.Invoicing
{
    public class CustomerInvoiceInfo
    {
        public Customer Customer { get; set; }
        public CustomerAccountInfo CustomerAccount { get; set; }
        public string ExternalId { get; set; }
    }
}
