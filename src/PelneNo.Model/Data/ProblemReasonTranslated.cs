/*
 * Copies a ProblemReason into a read model: id, title, description, optional asset id, deleted
 * flag, optional sort order and translated labels.
 */
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.Deviations;

namespace PelneNo.Model.Data
{
    public class ProblemReasonTranslated
    {
        /// <summary>
        /// Leaves every property at its default, with CustomLanguageLabels null.
        /// </summary>
        public ProblemReasonTranslated()
        {

        }

        public ProblemReasonTranslated(ProblemReason item)
        {
            Id = item.Id;
            Title = item.Title;
            Description = item.Description;
            AssetId = item.AssetId;
            IsDeleted = item.IsDeleted;
            SortOrder = item.SortOrder;
            // Takes one label per translation row, in order. A null ProblemReasonTranslations
            // gives null rather than an empty list.
            CustomLanguageLabels = item.ProblemReasonTranslations?.Select(x => x.CustomLanguageLabel).ToList();
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public int? AssetId { get; set; }
        public bool IsDeleted { get; set; }
        public string Description { get; set; }
        public int? SortOrder { get; set; }

        public List<CustomLanguageLabelTranslation> CustomLanguageLabels { get; set;}
    }
}
