/*
 * Declares a translation type that has no members to set or read.
 */
namespace PelneNo.Model
{
    public class CustomLanguageLabelTranslation
    {
    }
}
