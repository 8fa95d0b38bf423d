/*
 * Plain pair of non-nullable reference and sample numbers that AssignmentOperation.WithAssignment
 * copies; the parameterless constructor leaves both at zero.
 */
namespace Quavibex.PDS.Domain.DataOperations.Assignment
{
    public class AssignmentReference
    {
        public int ReferenceNumber { get; set; }

        public int SampleNumber { get; set; }

        public AssignmentReference()
        {
            
        }

        public AssignmentReference(int referenceNumber, int sampleNumber)
        {
            ReferenceNumber = referenceNumber;
            SampleNumber = sampleNumber;
        }
    }
}
