/*
 * Pairs a year with an asset id that may be null.
 */
namespace PelneNo.Model.Strategy
{
    public class StrategyAssetYear
    {
        public int? AssetId { get; set; }
        public int Year { get; set; }
    }
}
