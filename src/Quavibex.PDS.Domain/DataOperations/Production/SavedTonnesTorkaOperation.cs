/*
 * Twin of SavedTonnesHommedalOperation: it uses the same Tonn table and Oppdaterte action and is
 * told apart only by its fixed Description string.
 */
namespace Quavibex.PDS.Domain.DataOperations.Production
{
    #region Using Directives

    #endregion

    public class SavedTonnesTorkaOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public SavedTonnesTorkaOperation()
        {
            this.Action = DataOperationActionType.Oppdaterte;
            this.Description = "Lagret tonnverdier for Tørka";
            this.DatabaseTable = DatabaseTableName.Tonn;
        }

        #endregion
    }
}
