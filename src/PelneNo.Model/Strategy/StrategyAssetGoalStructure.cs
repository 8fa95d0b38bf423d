using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Strategy
{
    /**
     * Builds a tree structure for goals. This class requires that the goals submitted
     * are for a single asset and from the same strategy map. If not the resulting tree
     * structure will be incorrect and in worst case cause an infinite loop when building the
     * goal tree and crash.
     */
    public class StrategyAssetGoalStructure
    {
        // A complete list of all goals submitted to the goal structure
        public List<StrategyGoalContainer> AllGoals { get; private set; }

        // A tree structure of the goals with a parent with a null value
        public List<StrategyGoalContainer> Tree { get; private set; }

        
        /**
         * Splits goals into two goups, one with goals that has a null value for parent
         * and another one with goals that are child goals for goals in another goup.
         */
        public StrategyAssetGoalStructure(int assetId, List<StrategyGoalContainer> goals)
        {
            // The caller's list and its containers are used as they are. Level, Parent,
            // BreakThroughGoalId, ChildGoals, ChildrenCount and IncludeStatus are all overwritten.
            AllGoals = goals;
            BuildTree(assetId, AllGoals);
        }


        /// <summary>
        /// Tree is built once in the constructor, and this returns that same list.
        /// </summary>
        public List<StrategyGoalContainer> GetTree()
        {
            return Tree;
        }


        private void BuildTree(int assetId, List<StrategyGoalContainer> goals)
        {
            // Only goals with a null ParentId start a tree. A goal whose parent is absent from the
            // list is never reached.
            var sortedGoals = new List<StrategyGoalContainer>();

            // Build a tree where all parent goals has a null parent value, these goals shall only include
            // their children that are connected to the asset
            foreach (var container in goals.Where(goal => goal.ParentId == null).ToList())
            {
                container.BreakThroughGoalId = container.Id;
                container.Level = 0;
                // Descendants are resolved first, so the root's status already reflects whether
                // any descendant is included.
                BuildLeaf(assetId, container.BreakThroughGoalId, container, goals);

                // A root that belongs to the asset is kept even when none of its descendants are.
                if (container.AssetId == assetId)
                {
                    container.IncludeStatus = 1;
                }

                // A root left at 0 or -1 is dropped from Tree, though it stays in AllGoals.
                if (container.IncludeStatus > 0)
                {
                    sortedGoals.Add(container);
                }
            }

            Tree = sortedGoals;
        }


        private void BuildLeaf(int assetId, int breakThroughGoalId, StrategyGoalContainer goal, List<StrategyGoalContainer> allGoals)
        {
            // Get all child goals for goal
            var children = allGoals.Where(g => g.ParentId == goal.Id).ToList();
            goal.ChildGoals = children;
            goal.ChildrenCount = children.Count;
            // Every node copies its root's id. For example, root 10, child 11 and grandchild 12
            // all get 10, with Level 0, 1 and 2.
            goal.BreakThroughGoalId = breakThroughGoalId;

            if (children.Any())
            {
                // Build children tree
                foreach (var leaf in children)
                {
                    leaf.BreakThroughGoalId = breakThroughGoalId;
                    leaf.Level = goal.Level + 1;
                    leaf.Parent = goal;
                    // After this call a child's status is still 0 only if it has children and none
                    // of them is included. It then falls back to its own asset.
                    BuildLeaf(assetId, breakThroughGoalId, leaf, AllGoals);

                    // Set include status to default 
                    if (leaf.IncludeStatus == 0)
                    {
                        if (leaf.AssetId == assetId)
                        {
                            leaf.IncludeStatus = 1;
                        } else
                        {
                            leaf.IncludeStatus = -1;
                        }
                    }

                    // One included child is enough to include this goal, whatever its own asset
                    // is.
                    if (leaf.IncludeStatus == 1)
                    {
                        // Set include status to true if one of the leaf goals are included
                        goal.IncludeStatus = 1;
                    }
                }

                // Remove child goals that should not be included
                var validChildren = children.Where(i => i.IncludeStatus > -1).ToList();
                // Only children with status 1 remain at this point. ChildrenCount first holds the
                // full count and is then replaced by the included count. For example, with asset
                // 5, root A (asset 7) with child B (asset 5) and childless C (asset 7) ends with
                // ChildGoals [B], ChildrenCount 1 and IncludeStatus 1.
                goal.ChildGoals = validChildren;
                goal.ChildrenCount = validChildren.Count;

                if (goal.ChildGoals.Count > 0)
                {
                    // Set include status to true if goal has other goals
                    // as children that are included
                    goal.IncludeStatus = 1;
                }
            } else
            {
                // A null AssetId never equals assetId, so such a leaf is excluded unless it was
                // already marked 1.
                if (goal.AssetId != assetId && goal.IncludeStatus != 1)
                {
                    goal.IncludeStatus = -1;
                }
                else
                {
                    goal.IncludeStatus = 1;
                }
            }
        }
    }
}
