/*
 * An analysis data operation whose constructor sets the inherited DatabaseTable to DriftVann.
 */
namespace Quavibex.PDS.Domain.DataOperations.Analysis
{
    public class WaterAnalysisOperation : DataOperationAnalysis
    {
        public WaterAnalysisOperation()
        {
            DatabaseTable = DatabaseTableName.DriftVann;
        }
    }
}
