/*
 * Carries only the id of the data source it concerns.
 */
namespace PelneNo.Model.KPI
{
  public class DataSourceUpdated
  {
    public int DataSourceId { get; set; }
  }
}
