/*
 * Analysis operation preset to the KvalstandXrf table; callers fill the inherited analysis fields
 * directly or through WithPrType.
 */
namespace Quavibex.PDS.Domain.DataOperations.Analysis
{
    #region Using Directives

    #endregion

    public class QualityAnalysisOperation : DataOperationAnalysis
    {
        #region Constructors and Destructors

        public QualityAnalysisOperation()
        {
            this.DatabaseTable = DatabaseTableName.KvalstandXrf;
        }

        #endregion
        /// <summary>
        /// Returns this same instance typed as DataOperationBase, so call it last in a chain or
        /// cast back to reach the analysis members.
        /// </summary>
        public DataOperationBase WithPrType(string standardType)
        {
            PrType = standardType;
            return this;
        }
    }
}
