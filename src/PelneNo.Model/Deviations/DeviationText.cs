/*
 * Carries new text for the deviation with the given id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationText
    {
        public int DeviationId { get; set; }
        public string NewText { get; set; }
    }
}
