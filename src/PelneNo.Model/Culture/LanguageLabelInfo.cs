/*
 * Translatable UI labels. Each label has a code, flags for whether the mobile, web or backend side
 * uses it, and its translations; each translation is a language code and label text linked back by
 * LanguageLabelId. LanguageLabelSaveInfo has the same shape for saving, and TranslationUnit pairs
 * a code with a label.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Culture
{
    public class LanguageLabel
    {
        public int Id { get; set; }
        public string LabelCode { get; set; }
        public bool IsMobile { get; set; }
        public bool IsWeb { get; set; }
        public bool IsBackend { get; set; }
        public bool IsDeleted { get; set; }
        public List<LanguageLabelTranslation> Translations { get; set; }
    }
    public class LanguageLabelSaveInfo
    {
        public int Id { get; set; }
        public string LabelCode { get; set; }
        public bool IsMobile { get; set; }
        public bool IsWeb { get; set; }
        public bool IsBackend { get; set; }
        public bool IsDeleted { get; set; }
        public List<LanguageLabelTranslation> Translations { get; set; }
    }
    public class LanguageLabelTranslation
    {
        public int Id { get; set; }
        public int LanguageLabelId { get; set; }
        public string LanguageCode { get; set; }
        public string Label { get; set; }
    }

    public class TranslationUnit
    {
        public string Code { get; set; }
        public string Label { get; set; }
    }
}
