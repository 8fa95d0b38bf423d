/*
 * Operation preset to OppdragKjem; it extends DataOperationBase directly, so unlike the
 * AssignmentOperation subclasses it lacks reference and sample numbers.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class ChemicalAssignmentSampleOperation : DataOperationBase
    {
        #region Constructors and Destructors

        public ChemicalAssignmentSampleOperation()
        {
            this.DatabaseTable = DatabaseTableName.OppdragKjem;
        }

        #endregion
    }
}
