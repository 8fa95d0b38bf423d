/*
 * Background and color values read from a step's JSON style string.
 */
namespace PelneNo.Model.PdfAndImage.A3s
{
    public class StepStyle
    {
        public string Background { get; set; }
        public string Color { get; set; }
    }
}
