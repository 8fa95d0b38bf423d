/*
 * Links a deviation custom field id to a custom language label translation, held in the
 * CustomLanguageLabel navigation.
 */
namespace PelneNo.Model
{
    public class DeviationCustomFieldTranslation
    {
        public int Id { get; set; }
        public int DeviationCustomFieldId { get; set; }
        public int CustomLanguageLabelId { get; set; }
        public CustomLanguageLabelTranslation CustomLanguageLabel { get; set; }

    }
}
