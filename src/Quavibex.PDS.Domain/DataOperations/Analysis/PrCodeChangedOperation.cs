/*
 * An analysis data operation that sets no table of its own; its constructor sets only the
 * EndretPrKode action and a fixed description text.
 */
namespace Quavibex.PDS.Domain.DataOperations.Analysis
{
    public class PrCodeChangedOperation : DataOperationAnalysis
    {
        public PrCodeChangedOperation()
        {
            Action = DataOperationActionType.EndretPrKode;
            Description = "Endret PrKode for prøve";
        }
    }
}
