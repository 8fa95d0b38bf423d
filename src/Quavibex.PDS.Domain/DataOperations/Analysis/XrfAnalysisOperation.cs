/*
 * An analysis data operation whose constructor sets the inherited DatabaseTable to DriftXrf.
 */
namespace Quavibex.PDS.Domain.DataOperations.Analysis
{
    public class XrfAnalysisOperation : DataOperationAnalysis
    {
        public XrfAnalysisOperation()
        {
            DatabaseTable = DatabaseTableName.DriftXrf;
        }
    }
}
