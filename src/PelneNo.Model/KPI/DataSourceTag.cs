/*
 * Declares the DataSourceTag type with no members of its own.
 */
namespace PelneNo.Model.KPI
{
    public class DataSourceTag
    {
    }
}
