/*
 * Records one loss type against a deviation, with an optional amount and unit.
 * ValidateConsequences keeps one per loss type.
 */
namespace PelneNo.Model
{
    public class DeviationConsequence
    {
        public int Id { get; set; }
        public int DeviationId { get; set; }
        public int LossTypeId { get; set; }
        public string Unit { get; set; }
        public double? Amount { get; set; }
        public LossType LossType { get; set; }

    }
}
