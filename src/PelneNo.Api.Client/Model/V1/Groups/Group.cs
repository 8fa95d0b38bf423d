/*
 * Declares a group type that has no members to set or read.
 */
namespace PelneNo.Api.Model.V1.Groups
{
    public class Group
    {
    }
}
