/*
 * Declares the ImprovementCategory type with no members of its own.
 */
namespace PelneNo.Model.Improvement
{
    public class ImprovementCategory
    {
    }
}
