/*
 * Node used to build goal trees. The copy constructor takes a subset of StrategyGoal fields. The
 * structure builders then fill Level, BreakThroughGoalId, Parent, ChildGoals and ChildrenCount,
 * and the asset variant also sets IncludeStatus. A node reached from several roots would have
 * those fields overwritten by the last pass.
 */
using System;
using System.Collections.Generic;

namespace PelneNo.Model.Strategy
{
    public class StrategyGoalContainer
    {
        public StrategyGoalContainer(){ }

        public StrategyGoalContainer(StrategyGoal goal)
        {
            // Determines what to send to frontend 
            Id = goal.Id;
            // Level, AssetName, Description, BreakThroughGoalId and the tree links are not copied.
            // They stay at their defaults (0 or null) until a builder or caller sets them.
            EndDate = goal.EndDate;
            Name = goal.Name;
            Color = goal.Color;
            ParentId = goal.ParentId;
            SortOrder = goal.SortOrder;
            AssetId = goal.AssetId;
            IncludeStatus = 0;
        }

        public int Id { get; set; }
        public DateTime? EndDate { get; set; }
        public int Level { get; set; }
        public int? AssetId { get; set; }
        public string AssetName { get; set; }
        public int ChildrenCount { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public int? SortOrder { get; set; }
        public int? ParentId { get; set; }
        public int BreakThroughGoalId { get; set; }
        public string Description { get; set; }

        public int IncludeStatus { get; set; } // 0 = not set, 1 = include, -1 = do not include

        public StrategyGoalContainer Parent { get; set; }
        public List<StrategyGoalContainer> ChildGoals { get; set; }
    }
}
