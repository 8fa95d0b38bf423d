/*
 * Carries the new project text for the suggestion with the given id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementProject
    {
        public int SuggestionId { get; set; }
        public string NewProject { get; set; }
    }
}
