/*
 * Fully preset operation on the Tonn table with action Oppdaterte and a fixed description string;
 * it differs from SavedTonnesTorkaOperation only in that string.
 */
namespace Quavibex.PDS.Domain.DataOperations.Production
{
    #region Using Directives

    #endregion

    public class SavedTonnesHommedalOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public SavedTonnesHommedalOperation()
        {
            this.Action = DataOperationActionType.Oppdaterte;
            this.Description = "Lagret tonnverdier for Hommedal";
            this.DatabaseTable = DatabaseTableName.Tonn;
        }

        #endregion
    }
}
