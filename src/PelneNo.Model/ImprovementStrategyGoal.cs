/*
 * Joins an improvement suggestion to a strategy goal by id. ImprovementSuggestion.Goals holds
 * these rows.
 */
namespace PelneNo.Model
{
    public class ImprovementStrategyGoal
    {
        public int Id { get; set; }
        public int ImprovementSuggestionId { get; set; }
        public int StrategyGoalId { get; set; }
        public Strategy.StrategyGoal StrategyGoal { get; set; }
    }
}
