/*
 * Carries new title text, in NewText, for the given deviation.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationTitle
    {
        public int DeviationId { get; set; }
        public string NewText { get; set; }
    }
}
