/*
 * Counterpart of ApprovedOperation on the same Driftsdgn table; it switches the action to
 * OpphevingAvGodkjenning and presets its own description.
 */
namespace Quavibex.PDS.Domain.DataOperations.Status
{
    public class ClearedApprovalOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public ClearedApprovalOperation()
        {
            this.Action = DataOperationActionType.OpphevingAvGodkjenning;
            this.Description = "Oppheving av godkjenning";
            this.DatabaseTable = DatabaseTableName.Driftsdgn;
        }

        #endregion
    }
}
