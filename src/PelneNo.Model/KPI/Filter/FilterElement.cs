/*
 * Declares the FilterElement type with no members of its own.
 */
namespace PelneNo.Model.KPI.Filter
{
    public class FilterElement
    {
    }
}
