/*
 * Ties a severity value within one deviation type to a custom language label translation, through
 * its id and navigation.
 */
namespace PelneNo.Model
{
    public class DeviationSeverityTranslation
    {
        public int Id { get; set; }
        public int DeviationTypeId { get; set; }
        public int Severity { get; set; }
        public int CustomLanguageLabelId { get; set; }
        public CustomLanguageLabelTranslation CustomLanguageLabel { get; set; }

    }
}
