/*
 * Pairs an A3Id with a goal string for that A3.
 */
namespace PelneNo.Model.A3
{
    public class A3Goal
    {
        public int A3Id { get; set; }
        public string Goal { get; set; }
    }
}
