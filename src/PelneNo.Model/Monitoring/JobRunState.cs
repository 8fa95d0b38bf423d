/*
 * Progress of a job run; NotStarted is 0 and the default.
 */
namespace PelneNo.Model.Monitoring
{
    public enum JobRunState
    {
        NotStarted,
        Running,
        Completed
    }
}
