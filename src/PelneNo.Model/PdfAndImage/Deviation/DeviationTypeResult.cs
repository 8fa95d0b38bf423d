/*
 * Pairs a deviation type with a count for report results.
 */
using PelneNo.Model.Deviations;

namespace PelneNo.Model.PdfAndImage.Deviation
{
    public class DeviationTypeResult
    {
        public DeviationType DeviationType { get; set; }
        public int Count { get; set; }
    }
}
