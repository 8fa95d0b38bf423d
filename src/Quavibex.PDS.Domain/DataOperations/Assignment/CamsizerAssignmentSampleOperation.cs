/*
 * Assignment operation whose only change from AssignmentOperation is pointing DatabaseTable at the
 * OppdragSikt table.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    public class CamsizerAssignmentSampleOperation : AssignmentOperation
    {
        #region Constructors and Destructors

        public CamsizerAssignmentSampleOperation()
        {
            this.DatabaseTable = DatabaseTableName.OppdragSikt;
        }

        #endregion
    }
}
