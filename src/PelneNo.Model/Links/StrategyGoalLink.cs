/*
 * Ties a base link to a strategy goal and, optionally, to an asset.
 */
namespace PelneNo.Model.Links
{
    public class StrategyGoalLink : BaseLink
    {
        public int StrategyGoalId { get; set; }

        public int? AssetId { get; set; }
    }
}
