/*
 * Declares the ThreeCItem type with only an integer id.
 */
namespace PelneNo.Model.ThreeC
{
    public class ThreeCItem
    {
        public int Id { get; set; }
    }
}
