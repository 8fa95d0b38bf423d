/*
 * Per-resource and subresource counts for a shift, parsed from API JSON by DirectService or the
 * test data.
 */
namespace PelneNo.Jobs.Galrevo.Direct.Model
{
    public class ProducedPrShiftResult
    {
        public List<ProducedPrShift> Resources { get; set; }
    }

    public class ProducedPrShift
    {
        public string Resource { get; set; }
        public string SubResource { get; set; }
        public double Number { get; set; }
        public double Number2 { get; set; }
        public double Defective { get; set; }
        public double Defective2 { get; set; }
    }
}
