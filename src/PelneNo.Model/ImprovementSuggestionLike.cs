/*
 * Holds the id of the improvement suggestion that a like belongs to.
 */
namespace PelneNo.Model
{
    public class ImprovementSuggestionLike
    {
        public int ImprovementSuggestionId { get; set; }
    }
}
