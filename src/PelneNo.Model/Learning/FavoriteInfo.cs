/*
 * Carries a favorite's title, page id, source label and optional learning material id.
 */
namespace PelneNo.Model.Learning
{
    public class FavoriteInfo
    {
        public string Title { get; set; }
        public int PageId { get; set; }

        public string Source { get; set; }

        public int? LearningMaterialId { get; set; }
    }
}
