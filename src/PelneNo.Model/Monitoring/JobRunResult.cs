/*
 * Result of a job run; Failed is 0, so an unset value reads as failure.
 */
namespace PelneNo.Model.Monitoring
{
    public enum JobRunResult
    {
        Failed,
        Success
    }
}
