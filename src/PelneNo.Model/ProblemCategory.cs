/*
 * Problem categories nest: ParentId and Parent point to the parent category and Children to
 * subcategories, and a null ParentId means no parent. Each category also has a title, description,
 * optional asset and sort order, a deleted flag and translations.
 */
using System.Collections.Generic;

namespace PelneNo.Model
{
    public class ProblemCategory
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? AssetId { get; set; }
        public bool IsDeleted { get; set; }
        public int? SortOrder { get; set; }
        public int? ParentId { get; set; }
        public ProblemCategory Parent { get; set; }
        public ICollection<ProblemCategory> Children { get; set; }
        public ICollection<ProblemCategoryTranslation> ProblemCategoryTranslations { get; set; }
    }
}
