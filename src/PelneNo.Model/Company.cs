/*
 * Declares a company type that has no members to set or read.
 */
namespace PelneNo.Model
{
    public class Company
    {
    }
}
