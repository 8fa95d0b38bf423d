/*
 * Pairs a strategy with its goal containers. The parameterless constructor leaves both null.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Strategy
{
    public class StrategyMap
    {
        public StrategyMap(){ }

        public Strategy Strategy { get; set; }

        public List<StrategyGoalContainer> Goals { get; set; }
    }
}
