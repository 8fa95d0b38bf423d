/*
 * Application modules named in upper case; the set differs from CustomerModulesKeys.
 */
namespace PelneNo.Model
{
    public enum PelneNoModules
    {
        DASHBOARD,
        BOARD,
        IMPROVEMENT,
        DEVIATION,
        A3,
        PROJECT,
        OEE,
        STANDARDS,
        STRATEGY
    }
}
