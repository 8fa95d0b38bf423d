/*
 * Four deviation states, numbered by default from New as 0 to Rejected as 3.
 */
namespace PelneNo.Model
{
    public enum DeviationStatus
    {
        New, InProgress, Implemented, Rejected
    }
}
