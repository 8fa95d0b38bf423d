/*
 * Assignment operation on the SkipXrf table; it records the same table as
 * ShipmentAnalysisOperation but adds the reference and sample numbers.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class ShipmentAssignmentSampleOperation : AssignmentOperation
    {
        #region Constructors and Destructors

        public ShipmentAssignmentSampleOperation()
        {
            this.DatabaseTable = DatabaseTableName.SkipXrf;
        }

        #endregion
    }
}
