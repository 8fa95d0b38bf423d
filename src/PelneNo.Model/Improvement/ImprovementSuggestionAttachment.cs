/*
 * Declares the suggestion attachment type with no members of its own.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementSuggestionAttachment
    {
    }
}
