/*
 * Holds the lowest and highest value of one tally, as set by LearningMaterialStatsSummary.
 */
namespace PelneNo.Model.Learning.Statistics
{
    public class ItemRange
    {
        public double Min { get; set; }
        public double Max { get; set; }
    }
}
