/*
 * A class holding a deviation id, distinct from the enum of the same name in the parent namespace.
 */
namespace PelneNo.Model.SystemEvents
{
    public class DeviationStatus
    {
        public int DeviationId { get; set; }
    }
}
