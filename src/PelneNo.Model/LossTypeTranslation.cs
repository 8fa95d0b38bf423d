/*
 * Holds one custom language label translation for a loss type.
 */
namespace PelneNo.Model
{
    public class LossTypeTranslation
    {
        public CustomLanguageLabelTranslation CustomLanguageLabel { get; set; }
    }
}
