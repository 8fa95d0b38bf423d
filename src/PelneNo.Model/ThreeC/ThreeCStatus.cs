/*
 * Declares the ThreeCStatus type with only a board task id.
 */
namespace PelneNo.Model.ThreeC
{
    public class ThreeCStatus
    {
        public int BoardTaskId { get; set; }
    }
}
