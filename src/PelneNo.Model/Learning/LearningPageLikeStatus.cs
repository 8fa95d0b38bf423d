/*
 * Holds like and dislike counts for one learning item, as read by UpdateLikes.
 */
namespace PelneNo.Model.Learning
{
    public class LearningPageLikeStatus
    {
        public LearningPageLikeStatus()
        {
        }

        public int LearningItemId { get; set; }
        public int Likes { get; set; }
        public int DisLikes { get; set; }
    }
}
