/*
 * Base for operations tied to an assignment: it adds optional reference and sample numbers to
 * DataOperationBase and defaults to the Oppdrag table. Subclasses keep these fields and only swap
 * the table in their constructors.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    #region Using Directives

    #endregion

    public class AssignmentOperation : DataOperationBase
    {
        #region Public Properties

        public int? ReferenceNumber { get; set; }

        public int? SampleNumber { get; set; }

        #endregion

        #region Constructors and Destructors

        public AssignmentOperation()
        {
            this.DatabaseTable = DatabaseTableName.Oppdrag;
        }

        #endregion

        #region Public Methods and Operators

        public DataOperationBase WithReferenceNumber(int referenceNumber)
        {
            this.ReferenceNumber = referenceNumber;
            return this;
        }

        /// <summary>
        /// A null assignment leaves both numbers as they were instead of clearing them; otherwise
        /// both are copied together from the reference.
        /// </summary>
        public DataOperationBase WithAssignment(AssignmentReference assignment)
        {
            if (assignment != null)
            {
                this.ReferenceNumber = assignment.ReferenceNumber;
                this.SampleNumber = assignment.SampleNumber;
            }
            return this;
        }
        #endregion
    }
}
