/*
 * Operation with no fields of its own whose constructor only presets DatabaseTable to AOPSkipAar.
 */
namespace Quavibex.PDS.Domain.DataOperations.Estimates
{
    #region Using Directives

    #endregion

    public class AopOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public AopOperation()
        {
            this.DatabaseTable = DatabaseTableName.AOPSkipAar;
        }

        #endregion
    }
}
