/*
 * Operation that differs from DataOperationBase only by presetting the SkiftTimer table.
 */
namespace Quavibex.PDS.Domain.DataOperations.Mining
{
    #region Using Directives

    #endregion

    public class ShiftHoursOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public ShiftHoursOperation()
        {
            this.DatabaseTable = DatabaseTableName.SkiftTimer;
        }

        #endregion
    }
}
