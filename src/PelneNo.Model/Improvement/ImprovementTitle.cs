/*
 * Carries new title text, in NewText, for the given suggestion.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementTitle
    {
        public int SuggestionId { get; set; }
        public string NewText { get; set; }
    }
}
