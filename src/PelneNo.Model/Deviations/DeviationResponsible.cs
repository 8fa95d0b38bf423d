/*
 * Declares a responsible type holding only the related deviation's id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationResponsible
    {
        public int DeviationId { get; set; }
    }
}
