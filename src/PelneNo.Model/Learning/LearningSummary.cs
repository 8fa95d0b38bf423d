/*
 * Groups a material's items into chapters, with each chapter's pages nested in its Pages list.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Learning
{
    public class LearningSummary
    {
        public LearningSummary(LearningMaterial material, List<LearningItem> items)
        {
            Material = material;
            var chapterItems = items.Where(i => i.ParentId == null).OrderBy(i => i.SortOrder).ToList();
            foreach (var chapter in chapterItems)
            {
                // Sets Pages on the passed-in items themselves, in ParentSortOrder order. Pages
                // whose parent is not a chapter are dropped, and PublishStatus is left unset.
                chapter.Pages = items.Where(i => i.ParentId == chapter.Id).OrderBy(i => i.ParentSortOrder).ToList();
            }
            Items = chapterItems;
        }
        public LearningMaterial Material { get; set; }
        public List<LearningItem> Items { get; set; }
        public PublishStatus PublishStatus { get; set; }
    }

}
