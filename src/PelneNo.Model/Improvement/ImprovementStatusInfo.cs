/*
 * Pairs a suggestion id with an ImprovementStatus value for that suggestion.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementStatusInfo
    {
        public int SuggestionId { get; set; }
        public ImprovementStatus Status { get; set; }
    }
}
