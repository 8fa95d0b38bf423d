/*
 * Query input: a list of strategy goal ids and a time period.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Strategy
{
    public class StrategyGoalsQuery
    {
        public List<int> StrategyGoalsList { get; set; }
        public TimePeriod TimePeriod { get; set; }
    }
}
