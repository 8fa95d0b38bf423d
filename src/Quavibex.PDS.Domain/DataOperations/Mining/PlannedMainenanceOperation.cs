/*
 * Operation preset to the SkiftPlanlagtVedlikehold table, with base defaults for action, id, date
 * and description.
 */
namespace Quavibex.PDS.Domain.DataOperations.Mining
{
    #region Using Directives

    #endregion

    public class PlannedMainenanceOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public PlannedMainenanceOperation()
        {
            this.DatabaseTable = DatabaseTableName.SkiftPlanlagtVedlikehold;
        }

        #endregion
    }
}
