/*
 * An analysis data operation whose constructor sets the inherited DatabaseTable to DriftSikt.
 */
namespace Quavibex.PDS.Domain.DataOperations.Analysis
{
    public class SikteAnalysisOperation : DataOperationAnalysis
    {
        public SikteAnalysisOperation()
        {
            DatabaseTable = DatabaseTableName.DriftSikt;
        }
    }
}
