/*
 * Pairs an A3Id with a title string for that A3.
 */
namespace PelneNo.Model.A3
{
    public class A3Title
    {
        public int A3Id { get; set; }
        public string Title { get; set; }
    }
}
