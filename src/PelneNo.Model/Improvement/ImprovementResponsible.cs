/*
 * Declares a responsible type holding only the related suggestion's id.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementResponsible
    {
        public int SuggestionId { get; set; }
    }
}
