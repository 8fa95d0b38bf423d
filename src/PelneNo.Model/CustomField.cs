/*
 * Declares a custom field type that has no members to set or read.
 */
namespace PelneNo.Model
{
    public class CustomField
    {
    }
}
