/*
 * Keys naming the modules a customer can have; unlike several enums here, no JSON string converter
 * is attached.
 */
namespace PelneNo.Model.Customers
{
    public enum CustomerModulesKeys
    {
        Board,
        Improvement,
        Deviation,
        A3,
        Project,
        Learning,
        CompetenceBall,
        HourRegistration,
        TeamSpace,
        LearningFromSolbelix,
        Strategy
    }
}
