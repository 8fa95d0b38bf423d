/*
 * Operation preset to the Salveoversikt table; the action stays at the base default, Oppdaterte.
 */
namespace Quavibex.PDS.Domain.DataOperations.Mining
{
    #region Using Directives

    #endregion

    public class BlastOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public BlastOperation()
        {
            this.DatabaseTable = DatabaseTableName.Salveoversikt;
        }

        #endregion
    }
}
