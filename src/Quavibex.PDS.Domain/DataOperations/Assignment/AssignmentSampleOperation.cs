/*
 * Assignment operation that keeps the reference and sample number fields but records the
 * OppdragNavn table instead of Oppdrag.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class AssignmentSampleOperation : AssignmentOperation
    {
        #region Constructors and Destructors

        public AssignmentSampleOperation()
        {
            this.DatabaseTable = DatabaseTableName.OppdragNavn;
        }

        #endregion
    }
}
