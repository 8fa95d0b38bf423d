/*
 * Contract for fetching production totals for a date and time window, grouped by resource and by
 * machine.
 */
using PelneNo.Jobs.Galrevo.Direct.Model;

namespace PelneNo.Jobs.Galrevo.Direct; 
public interface IDirectService {
    Task Connect();
    Task<ProducedPrShiftResult> GetProducedPrShift(DateWithShiftRequest request);
    Task<ProducedByMachinePrShiftResult> GetProducedByMachinePrShift(DateWithShiftRequest request);
}
