/*
 * Holds one custom language label translation for a problem reason.
 */
namespace PelneNo.Model
{
    public class ProblemReasonTranslation
    {
        public CustomLanguageLabelTranslation CustomLanguageLabel { get; set; }
    }
}
