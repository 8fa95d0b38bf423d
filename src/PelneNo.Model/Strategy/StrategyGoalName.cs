/*
 * Pairs a goal id with its name.
 */
namespace PelneNo.Model.Strategy
{
    public class StrategyGoalName
    {
        public int GoalId { get; set; }

        public string Name { get; set; }
    }
}
