/*
 * Flat view of a StrategyGoal, built entirely by the constructor. It copies ids, name, level,
 * color and last-modified user, and reads two values through navigation properties.
 */
namespace PelneNo.Model.Strategy
{
    public class StrategyGoalInfo
    {
        /// <summary>
        /// goal must not be null. A null goal throws NullReferenceException at the first property
        /// read.
        /// </summary>
        public StrategyGoalInfo(StrategyGoal goal)
        {
            Id = goal.Id;
            Name = goal.Name;
            Level = goal.Level;
            BreakthroughGoalId = goal.BreakthroughGoalId;
            CustomerId = goal.CustomerId;
            ParentId = goal.ParentId;
            BoardId = goal.BoardId;

            AssetId = goal.AssetId;
            // Null when the Asset navigation is not loaded, even if AssetId is set.
            AssetName = goal.Asset?.Name;
            Color = goal.Color;

            LastModifiedByUser = goal.LastModifiedByUser;
            LastModifiedByUserId = goal.LastModifiedByUserId;

            // Takes the parent goal's BoardId. It is null when Parent is not loaded, when the goal
            // has no parent, or when the parent has no board.
            ParentBoardId = goal.Parent?.BoardId;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public int Level { get; set; }

        public int? BreakthroughGoalId { get; set; }

        /**
         * Customer that this resources belongs to
         */
        public int CustomerId { get; set; }

        public int? ParentId { get; set; }

        public int? BoardId { get; set; }

        public int? AssetId { get; set; }

        public int? ParentBoardId { get; set; }

        public string Color { get; set; }

        public string AssetName { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserId { get; set; }
    }
}
