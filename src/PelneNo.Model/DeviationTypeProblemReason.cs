/*
 * Joins a deviation type to a problem reason, whose navigation here is named Cause.
 */
namespace PelneNo.Model
{
    public class DeviationTypeProblemReason
    {
        public int Id { get; set; }
        public int DeviationTypeId { get; set; }
        public int ProblemReasonId { get; set; }

        public ProblemReason Cause { get; set; }
    }
}
