/*
 * Carries only the id of the deviation it belongs to.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationConsequences
    {
        public int DeviationId { get; set; }
    }
}
