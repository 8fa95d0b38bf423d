/*
 * Preset operation for the Driftsdgn table with action Oppdaterte and a fixed description; it
 * shares that table with the approval operations, so only Action and Description tell them apart.
 */
namespace Quavibex.PDS.Domain.DataOperations.Status
{
    #region Using Directives

    #region Using Directives

    #endregion

    #endregion

    public class UpdatedCommentOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public UpdatedCommentOperation()
        {
            this.DatabaseTable = DatabaseTableName.Driftsdgn;
            this.Action = DataOperationActionType.Oppdaterte;
            this.Description = "Kommentar for døgn ble endret/opprettet";
        }

        #endregion
    }
}
