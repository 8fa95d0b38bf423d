/*
 * Operation preset to the SkiftBoring table, adding no fields beyond DataOperationBase.
 */
namespace Quavibex.PDS.Domain.DataOperations.Mining
{
    #region Using Directives

    #endregion

    public class DrillingOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public DrillingOperation()
        {
            this.DatabaseTable = DatabaseTableName.SkiftBoring;
        }

        #endregion
    }
}
