/*
 * Agreement states numbered 1 to 5, so zero names none of them.
 */
namespace GoApi.Quality
{
    public enum AssignmentAgreementStatus
    {
        Draft = 1,
        InHandling = 2,
        Finished = 3,
        Denied = 4,
        Canceled = 5,
    }
}
