/*
 * Copies a DeviationType's id, title and description into a read model with its translated labels.
 */
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.Deviations;

namespace PelneNo.Model.Data
{
    public class DeviationTypeTranslated
    {
        /// <summary>
        /// Leaves every property at its default, so CustomLanguageLabels is null.
        /// </summary>
        public DeviationTypeTranslated()
        {

        }

        public DeviationTypeTranslated(DeviationType type)
        {
            Id = type.Id;
            Title = type.Title;
            Description = type.Description;
            // Takes one label per translation row; a null translation list gives null rather than
            // an empty list.
            CustomLanguageLabels = type.DeviationTypeTranslations?.Select(x => x.CustomLanguageLabel).ToList();
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set;}
        public List<CustomLanguageLabelTranslation> CustomLanguageLabels { get; set;}
    }
}
