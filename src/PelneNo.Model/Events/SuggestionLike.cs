/*
 * Pairs an improvement suggestion with an improvement suggestion like.
 */
namespace PelneNo.Model.Events
{
    public class SuggestionLike
    {
        public ImprovementSuggestion Suggestion { get; set; }
        public ImprovementSuggestionLike Like { get; set; }
    }
}
