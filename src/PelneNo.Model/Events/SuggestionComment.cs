/*
 * Pairs an improvement suggestion with an improvement suggestion comment.
 */
namespace PelneNo.Model.Events
{
    public class SuggestionComment
    {
        public ImprovementSuggestion Suggestion { get; set; }
        public ImprovementSuggestionComment Comment { get; set; }
    }
}
