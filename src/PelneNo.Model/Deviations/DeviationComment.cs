/*
 * Carries comment text for the deviation with the given id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationComment
    {
        public int DeviationId { get; set; }
        public string Comment { get; set; }
    }
}
