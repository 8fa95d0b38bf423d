/*
 * Color for a goal within a project. The goal Id is nullable here.
 */
namespace PelneNo.Model.Strategy
{
    public class StrategyGoalColor
    {
        public int ProjectId { get; set; }

        public int? Id { get; set; }

        public string Color { get; set; }
    }
}
