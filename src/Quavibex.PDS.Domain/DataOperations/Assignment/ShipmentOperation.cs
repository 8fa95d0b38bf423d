/*
 * Operation with no fields of its own whose constructor only selects the Skipninger table;
 * everything else uses DataOperationBase defaults.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class ShipmentOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public ShipmentOperation()
        {
            this.DatabaseTable = DatabaseTableName.Skipninger;
        }

        #endregion
    }
}
