/*
 * Declares a deviation type field carrying only its label text.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationTypeField
    {
        public string Label { get; set; }
    }
}
