/*
 * Pairs a learning material's id and title with a count of its visits.
 */
namespace PelneNo.Model.Learning.Statistics
{
    public class LearningMaterialVisitedInfo
    {
        public int LearningMaterialId { get; set; }
        public string LearningMaterialTitle { get; set; }
        public int VisitsCount { get; set; }
    }
}
