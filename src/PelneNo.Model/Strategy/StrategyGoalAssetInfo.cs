/*
 * Pairs a strategy goal's id and name with its optional asset id and asset name.
 */
namespace PelneNo.Model.Strategy
{
    public class StrategyGoalAssetInfo
    {
        public int StrategyGoalId { get; set; }

        public string StrategyGoalName { get; set; }

        public int? AssetId { get; set; }

        public string AssetName { get; set; }

    }
}
