using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Strategy
{
    /// <summary>
    /// Same tree as StrategyAssetGoalStructure but with no asset filter, so every reachable goal is
    /// kept.
    /// </summary>
    public class StrategyGoalStructure
    {
        // A complete list of all goals submitted to the goal structure
        public List<StrategyGoalContainer> AllGoals { get; private set; }

        // A tree structure of the goals with a parent with a null value
        public List<StrategyGoalContainer> Tree { get; private set; }

        
        /**
         * Splits goals into two goups, one with goals that has a null value for parent
         * and another one with goals that are child goals for goals in another goup.
         */
        public StrategyGoalStructure(List<StrategyGoalContainer> goals)
        {
            // The caller's containers are updated in place, not copied.
            AllGoals = goals;
            BuildTree(AllGoals);
        }


        public List<StrategyGoalContainer> GetTree()
        {
            return Tree;
        }


        private void BuildTree(List<StrategyGoalContainer> goals)
        {
            // Only goals with a null ParentId become roots. A goal whose parent is missing from
            // the list is left unbuilt.
            var sortedGoals = new List<StrategyGoalContainer>();

            // Build a tree where all parent goals has a null parent value
            foreach (var container in goals.Where(goal => goal.ParentId == null).ToList())
            {
                // A root is its own breakthrough goal. For example, root 10 gives 10 to all its
                // descendants, at Levels 1, 2 and so on.
                container.BreakThroughGoalId = container.Id;
                container.Level = 0;
                BuildLeaf(container.BreakThroughGoalId, container, goals);
                sortedGoals.Add(container);
            }

            Tree = sortedGoals;
        }


        private void BuildLeaf(int breakThroughGoalId, StrategyGoalContainer goal, List<StrategyGoalContainer> allGoals)
        {

            // Get all childgoals for goal
            var children = allGoals.Where(g => g.ParentId == goal.Id).ToList();
            // With no filtering, ChildrenCount always equals the full number of children here.
            goal.ChildGoals = children;
            goal.ChildrenCount = children.Count;
            goal.BreakThroughGoalId = breakThroughGoalId;

            // Continue searches until we find a goal that has no children
            if (children.Any())
            {
                // Build children tree
                foreach (var leaf in children)
                {
                    leaf.BreakThroughGoalId = breakThroughGoalId;
                    leaf.Level = goal.Level + 1;
                    leaf.Parent = goal;
                    // Each level recurses once per child, so recursion depth equals tree depth.
                    BuildLeaf(breakThroughGoalId, leaf, AllGoals);
                }
            }
        }
    }
}
