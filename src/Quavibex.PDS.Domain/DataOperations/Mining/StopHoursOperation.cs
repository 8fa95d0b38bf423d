/*
 * Operation that presets the SkiftStans table and otherwise relies on DataOperationBase defaults.
 */
namespace Quavibex.PDS.Domain.DataOperations.Mining
{
    #region Using Directives

    #endregion

    public class StopHoursOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public StopHoursOperation()
        {
            this.DatabaseTable = DatabaseTableName.SkiftStans;
        }

        #endregion
    }
}
