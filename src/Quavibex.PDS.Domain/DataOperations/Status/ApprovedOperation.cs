/*
 * Preset operation on Driftsdgn with the Godkjenning action and a fixed description;
 * ClearedApprovalOperation is its counterpart, using OpphevingAvGodkjenning.
 */
namespace Quavibex.PDS.Domain.DataOperations.Status
{
    #region Using Directives

    #endregion

    public class ApprovedOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public ApprovedOperation()
        {
            this.Description = "Godkjente tonn";
            this.Action = DataOperationActionType.Godkjenning;
            this.DatabaseTable = DatabaseTableName.Driftsdgn;
        }

        #endregion
    }
}
