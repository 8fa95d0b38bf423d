/*
 * Sums up one license order: the customer's id and name, the licence count and type, and when and
 * by whom it was ordered.
 */
using System;

namespace PelneNo.Model.Customers.Invoicing
{
    public class CustomerOrderSummary
    {
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }

        public double LicenceCount { get; set; }
        public string LicenceType { get; set; }
        public DateTime OrderDate { get; set; }
        public string OrderBy { get; set; }
    }
}
