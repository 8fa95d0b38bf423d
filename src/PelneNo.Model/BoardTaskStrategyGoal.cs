/*
 * Declares a goal type that has no members to set or read.
 */
namespace PelneNo.Model
{
    public class BoardTaskStrategyGoal
    {
    }
}
