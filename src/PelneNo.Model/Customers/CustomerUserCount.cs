/*
 * Pairs a customer id with a count. Both are plain settable integers.
 */
namespace PelneNo.Model.Customers
{
    public class CustomerUserCount
    {
        public int CustomerId {get; set;}
        public int CustomerCount { get; set; }
    }
}
