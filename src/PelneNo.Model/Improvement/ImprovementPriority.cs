/*
 * Carries the new integer priority for the suggestion with the given id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementPriority
    {
        public int SuggestionId { get; set; }
        public int NewPriority { get; set; }
    }
}
