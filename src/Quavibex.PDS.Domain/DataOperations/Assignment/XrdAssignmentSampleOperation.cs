/*
 * Assignment operation with reference and sample numbers whose constructor replaces the inherited
 * Oppdrag table with OppdragXrd.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class XrdAssignmentSampleOperation : AssignmentOperation
    {
        #region Constructors and Destructors

        public XrdAssignmentSampleOperation()
        {
            this.DatabaseTable = DatabaseTableName.OppdragXrd;
        }

        #endregion
    }
}
