/*
 * Carries a deviation id with an optional asset id and an optional deviation type id.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationActionItem
    {
        public int DeviationId { get; set; }
        public int? AssetId { get; set; }
        public int? DeviationTypeId { get; set; }
    }
}
