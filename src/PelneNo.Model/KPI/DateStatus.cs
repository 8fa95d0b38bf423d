/*
 * Carries an id and a visualization type string.
 */
namespace PelneNo.Model.KPI
{
    public class DateStatus
    {
        public int Id { get; set; }
        public string VisualizationType { get; set; }
    }
}
