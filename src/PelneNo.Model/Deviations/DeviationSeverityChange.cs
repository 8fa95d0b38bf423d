/*
 * Declares a severity-change type holding only the related deviation's id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationSeverityChange
    {
        public int DeviationId { get; set; }
    }
}
