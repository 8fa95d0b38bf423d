/*
 * Holds one custom language label translation for a data list item.
 */
namespace PelneNo.Model.Data
{
    public class DataListItemTranslation
    {
        public CustomLanguageLabelTranslation CustomLanguageLabel { get; set; }
    }
}
