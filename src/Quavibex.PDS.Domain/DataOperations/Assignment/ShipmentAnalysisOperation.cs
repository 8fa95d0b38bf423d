/*
 * Operation preset to the SkipXrf table, built on DataOperationBase alone, so it carries no
 * assignment reference or sample numbers.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class ShipmentAnalysisOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public ShipmentAnalysisOperation()
        {
            this.DatabaseTable = DatabaseTableName.SkipXrf;
        }

        #endregion
    }
}
