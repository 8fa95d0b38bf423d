/*
 * Carries the new asset text for the suggestion with the given id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementAsset
    {
        public int SuggestionId { get; set; }
        public string NewAsset { get; set; }
    }
}
