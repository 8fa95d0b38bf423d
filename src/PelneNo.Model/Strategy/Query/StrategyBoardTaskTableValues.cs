/*
 * A list of table values alongside a separate Total count, which nothing here ties to
 * Values.Count.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Strategy.Query
{
    public class StrategyBoardTaskTableValues
    {
        public int Total { get; set; }

        public List<StrategyBoardTaskTableValue> Values { get; set; }
    }
}
