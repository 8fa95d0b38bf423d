/*
 * Same shape as XrdAssignmentSampleOperation: an AssignmentOperation whose constructor points
 * DatabaseTable at OppdragXrf instead.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class XrfAssignmentSampleOperation : AssignmentOperation
    {
        #region Constructors and Destructors

        public XrfAssignmentSampleOperation()
        {
            this.DatabaseTable = DatabaseTableName.OppdragXrf;
        }

        #endregion
    }
}
