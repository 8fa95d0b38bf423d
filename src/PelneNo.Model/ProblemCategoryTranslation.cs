/*
 * Holds one custom language label translation for a problem category.
 */
namespace PelneNo.Model
{
    public class ProblemCategoryTranslation
    {
        public CustomLanguageLabelTranslation CustomLanguageLabel { get; set; }
    }
}
