/*
 * Pairs a deviation id with an optional new area id and a new area name.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationArea
    {
        public int DeviationId { get; set; }
        public int? NewAreaId { get; set; }
        public string NewAreaName { get; set; }
    }
}
