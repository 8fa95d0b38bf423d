/*
 * Holds the comment count for one learning item, as read by UpdateComments.
 */
namespace PelneNo.Model.Learning
{
    public class LearningPageCommentStatus
    {
        public LearningPageCommentStatus()
        {
        }

        public int LearningItemId { get; set; }
        public int NumberOfComments { get; set; }
    }
}
