/*
 * Declares the ImprovementROI type, which holds only a suggestion id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementROI
    {
        public int SuggestionId { get; set; }
    }
}
