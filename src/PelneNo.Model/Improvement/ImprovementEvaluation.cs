/*
 * Declares an evaluation type holding only the related suggestion's id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementEvaluation
    {
        public int SuggestionId { get; set; }
    }
}
