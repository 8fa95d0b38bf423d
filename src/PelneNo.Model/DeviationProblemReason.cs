/*
 * Joins one deviation to one problem reason. ValidateReasons keeps one such row per reason id.
 */
namespace PelneNo.Model
{
    public class DeviationProblemReason
    {
        public int Id { get; set; }
        public int DeviationId { get; set; }
        public int ProblemReasonId { get; set; }

        public ProblemReason ProblemReason { get; set; }
    }
}
