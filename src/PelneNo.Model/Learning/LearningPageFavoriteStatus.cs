/*
 * Holds the favorite count for one learning item, as read by UpdateFavorites.
 */
namespace PelneNo.Model.Learning
{
    public class LearningPageFavoriteStatus
    {
        public LearningPageFavoriteStatus()
        {
        }

        public int LearningItemId { get; set; }
        public int FavoriteCount { get; set; }
    }
}
