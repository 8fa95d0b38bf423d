/*
 * Pairs an A3Id with a nullable category id and a category name.
 */
namespace PelneNo.Model.A3
{
    public class A3CategoryUpdated
    {
        public int A3Id { get; set; }
        public int? CategoryId { get; set; }
        public string Category { get; set; }
    }
}
