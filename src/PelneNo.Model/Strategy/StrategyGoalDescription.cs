/*
 * Pairs a goal id with its description text.
 */
namespace PelneNo.Model.Strategy
{
    public class StrategyGoalDescription
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
