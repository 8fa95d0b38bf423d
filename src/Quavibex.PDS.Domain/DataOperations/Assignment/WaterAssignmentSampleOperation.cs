/*
 * Operation preset to OppdragVann; it extends DataOperationBase rather than AssignmentOperation,
 * so it has no reference or sample numbers.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class WaterAssignmentSampleOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public WaterAssignmentSampleOperation()
        {
            this.DatabaseTable = DatabaseTableName.OppdragVann;
        }

        #endregion
    }
}
