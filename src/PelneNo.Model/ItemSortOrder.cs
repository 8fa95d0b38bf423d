/*
 * Declares the ItemSortOrder type with no members of its own.
 */
namespace PelneNo.Model
{
    public class ItemSortOrder
    {
    }
}
