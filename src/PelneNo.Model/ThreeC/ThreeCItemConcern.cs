/*
 * Declares the ThreeCItemConcern type with only a board task id.
 */
namespace PelneNo.Model.ThreeC
{
    public class ThreeCItemConcern
    {
        public int BoardTaskId { get; set; }
    }
}
