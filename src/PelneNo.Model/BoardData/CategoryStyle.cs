/*
 * Declares a style type that has no members to set or read.
 */
namespace PelneNo.Model.BoardData
{
    public class CategoryStyle
    {
    }
}
