/*
 * Holds per-item counters used in material statistics, keyed by an item's id, type and title.
 */
namespace PelneNo.Model.Learning
{
    public class LearningItemStatus
    {
        /// <summary>
        /// Copies only the identity fields, so every counter starts at zero until
        /// LearningMaterialStatsSummary fills it; a null item throws.
        /// </summary>
        public LearningItemStatus(LearningItem item)
        {
            Id = item.Id;
            ItemType = item.ItemType;
            Title = item.Title;
        }

        public int Id { get; set; }
        public LearningItemType ItemType { get; set; }
        public string Title { get; set; }
        public int TotalVisits { get; set; }
        public int UniqueUsers { get; set; }
        public int Likes { get; set; }
        public int Dislikes { get; set; }
        public int FavoriteCount { get; set; }
        public int NumberOfComments { get; set; }
    }
}
