/*
 * Describes a customer-scoped A3 category with a name, a description and an IsDeleted flag.
 */
namespace PelneNo.Model.A3
{
    public class A3Category
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public int CustomerId { get; set; }
        public bool IsDeleted { get; set; }
        public string Description { get; set; }
    }
}
