/*
 * Operation preset to the Salveblandinger table, with no fields of its own and the default action.
 */
namespace Quavibex.PDS.Domain.DataOperations.Production
{
    #region Using Directives

    #endregion

    public class SalveblandingOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public SalveblandingOperation()
        {
            this.DatabaseTable = DatabaseTableName.Salveblandinger;
        }

        #endregion
    }
}
