/*
 * Holds total visits and unique users for one learning item, as read by UpdateVisits.
 */
namespace PelneNo.Model.Learning
{
    public class LearningPageVisitStatus
    {
        public LearningPageVisitStatus()
        {
        }

        public int LearningItemId { get; set; }
        public int TotalVisits { get; set; }
        public int UniqueUsers { get; set; }      
    }
}
