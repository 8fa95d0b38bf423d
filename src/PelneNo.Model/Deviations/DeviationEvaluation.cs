/*
 * Declares an evaluation type holding only the related deviation's id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationEvaluation
    {
        public int DeviationId { get; set; }
    }
}
