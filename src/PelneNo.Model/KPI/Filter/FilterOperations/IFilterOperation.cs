/*
 * Turns one FilterElement into a string, with the format left to each implementation.
 */
namespace PelneNo.Model.KPI.Filter.FilterOperations
{
    public interface IFilterOperation
    {
        string FilterOnElement(FilterElement filter);
    }
}
