/*
 * Declares the Module type with no members of its own.
 */
namespace PelneNo.Model
{
    public class Module
    {
    }
}
