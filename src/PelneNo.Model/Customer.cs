/*
 * A customer with its Id, its name and whether it pays.
 */
namespace PelneNo.Model
{
    public class Customer
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsPaying { get; set; }
    }
}
