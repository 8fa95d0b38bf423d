/*
 * Links a deviation type id to a custom language label translation, through its id and the
 * CustomLanguageLabel navigation.
 */
namespace PelneNo.Model
{
    public class DeviationTypeTranslation
    {
        public int Id { get; set; }
        public int DeviationTypeId { get; set; }
        public int CustomLanguageLabelId { get; set; }
        public CustomLanguageLabelTranslation CustomLanguageLabel { get; set; }

    }
}
