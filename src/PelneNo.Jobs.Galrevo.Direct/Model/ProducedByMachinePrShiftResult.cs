/*
 * Per-machine counts for a shift, parsed from API JSON by DirectService or the test data.
 */
namespace PelneNo.Jobs.Galrevo.Direct.Model
{
    public class ProducedByMachinePrShiftResult
    {
        public List<ProducedByMachinePrShift> Machines { get; set; }
    }

    public class ProducedByMachinePrShift
    {
        public string Machine { get; set; }
        public double Number { get; set; }
        public double Number2 { get; set; }
        public double Defective { get; set; }
        public double Defective2 { get; set; }
    }
}
