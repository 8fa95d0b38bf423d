/*
 * Declares a time type holding only the related suggestion's id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementTime
    {
        public int SuggestionId { get; set; }
    }
}
