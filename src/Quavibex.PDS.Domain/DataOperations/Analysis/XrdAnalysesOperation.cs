/*
 * An analysis data operation whose constructor sets the inherited DatabaseTable to DriftXrd.
 */
namespace Quavibex.PDS.Domain.DataOperations.Analysis
{
    public class XrdAnalysesOperation : DataOperationAnalysis
    {
        public XrdAnalysesOperation()
        {
            DatabaseTable = DatabaseTableName.DriftXrd;
        }
    }
}
