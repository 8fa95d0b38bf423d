/*
 * Carries new text for the suggestion with the given id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementText
    {
        public int SuggestionId { get; set; }
        public string NewText { get; set; }
    }
}
