/*
 * Pairs a goal id with its sort order and a row id.
 */
namespace PelneNo.Model.Strategy
{
    public class StrategyGoalSortOrder
    {
        public int GoalId { get; set; }

        public int SortOrder { get; set; }

        public int RowId { get; set; }
    }
}
