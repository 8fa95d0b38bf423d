/*
 * Entity model for a strategy goal that implements IModifiedBy and links to an asset, a project, a
 * parent goal, child goals and KPIs. Goals form a tree through ParentId, Parent and Children.
 * StrategyGoalInfo and StrategyGoalContainer copy subsets of these fields for other uses.
 */
using PelneNo.Model.Assets;
using PelneNo.Model.KPI;
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Strategy
{
    public class StrategyGoal : IModifiedBy
    {
        public int Id { get; set; }

        public int Level { get; set; }

        /// <summary>
        /// Nullable here. StrategyGoalContainer keeps a non-null BreakThroughGoalId, which the goal
        /// structure builders set to the id of the tree's root goal.
        /// </summary>
        public int? BreakthroughGoalId { get; set; }

        /**
         * Customer that this resources belongs to
         */
        public int CustomerId { get; set; }

        public string Name { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Color { get; set; }

        /**
         * The order that this destination will be sorted in relative to other destinations
         */
        public int? SortOrder { get; set; }

        public int? ProjectId { get; set; }

        public int? BoardId { get; set; }

        public int? AssetId { get; set; }

        /// <summary>
        /// Null marks a top-level goal. The goal structure builders start each tree from the goals
        /// whose ParentId is null.
        /// </summary>
        public int? ParentId { get; set; }

        /**
         * Flag to see if this row is deleted
         */
        public bool IsDeleted { get; set; }

        public string LastModifiedByUser { get; set; }

        public string LastModifiedByUserId { get; set; }

        public DateTime LastModified { get; set; }

        public string Description { get; set; }

        public Asset Asset { get; set; }

        public Project Project { get; set; }

        public StrategyGoal Parent { get; set; }

        public List<StrategyGoal> Children { get; set; }

        public ICollection<KPI.KPI> KPIs { get; set; }

        public StrategyGoal()
        {
        }
    }
}
