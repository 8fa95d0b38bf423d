/*
 * An analysis data operation whose constructor sets the inherited DatabaseTable to DriftKjem and
 * changes nothing else.
 */
namespace Quavibex.PDS.Domain.DataOperations.Analysis
{
    public class ChemicalAnalysisOperation : DataOperationAnalysis
    {
        public ChemicalAnalysisOperation()
        {
            DatabaseTable = DatabaseTableName.DriftKjem;
        }
    }
}
