/*
 * A data table column, identified by its Field name.
 */
namespace PelneNo.Model.KPI.DataTable
{
    public class Column
    {
        public string Field { get; set; }
    }
}
