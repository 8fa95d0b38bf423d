// Stand-in for the GoApi SDK's project status (not in this repository): the names 008's ProjectHandler maps.
namespace GoApi.Projects
{
    public enum ProjectStatus
    {
        NotStarted,
        Active,
        Complete
    }
}
