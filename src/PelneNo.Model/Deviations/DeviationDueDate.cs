/*
 * Declares a due-date type holding only the related deviation's id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationDueDate
    {
        public int DeviationId { get; set; }
    }
}
