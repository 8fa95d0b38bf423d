/*
 * Copies a ProblemCategory into a read model with its translated labels. The child categories are
 * converted too, so a whole loaded tree below the category becomes translated nodes.
 */
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.Deviations;

namespace PelneNo.Model.Data
{
    public class ProblemCategoryTranslated
    {
        /// <summary>
        /// Leaves every property at its default, with Children and CustomLanguageLabels null.
        /// </summary>
        public ProblemCategoryTranslated()
        {

        }

        public ProblemCategoryTranslated(ProblemCategory item)
        {
            Id = item.Id;
            Title = item.Title;
            Description = item.Description;
            AssetId = item.AssetId;
            IsDeleted = item.IsDeleted;
            SortOrder = item.SortOrder;
            CustomLanguageLabels = item.ProblemCategoryTranslations?.Select(x => x.CustomLanguageLabel).ToList();
	        ParentId = item.ParentId;
	        // Parent is kept as the raw ProblemCategory and not converted, so only the downward
	        // direction becomes translated nodes.
	        Parent = item.Parent;
	        // Recurses: each child is built with this same constructor, which converts that
	        // child's own children. A null Children ends the recursion at that level. A root with
	        // two children, each with one child, gives four nested nodes below it.
	        Children = item.Children?.Select(x => new ProblemCategoryTranslated(x)).ToList();
		}

        public int Id { get; set; }
        public string Title { get; set; }
        public int? AssetId { get; set; }
        public bool IsDeleted { get; set; }
        public string Description { get; set; }
        public int? SortOrder { get; set; }
		public int? ParentId { get; set; }
		public ProblemCategory Parent { get; set; }
        public List<ProblemCategoryTranslated> Children { get; set; }
        public List<CustomLanguageLabelTranslation> CustomLanguageLabels { get; set;}
    }
}
